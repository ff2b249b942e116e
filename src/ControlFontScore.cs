using UnityEngine;

public class ControlFontScore : MonoBehaviour 
{ //class start
	
	private TextMesh tMS;
	private string scoreText;
	private int scoreLg;
	private int oldLength;
	
	void Start()
	{ //mtd start Start
		tMS = gameObject.GetComponent<TextMesh>();
	} //mtd end Start
	
	/// <summary>
	/// Reads text set elsewhere on every GUI call.
	/// </summary>
	void OnGUI()
	{ //mtd start OnGUI
		scoreText = tMS.text;
		scoreLg = scoreText.Length;
		// Size changes only when the length does: 999 gets 105, 1000 gets 85.
		if(oldLength != scoreLg)
		{ //cnd start
			oldLength = scoreLg;
			if(scoreLg <= 2)
			{ //cnd start
				tMS.fontSize = 120;
			} //cnd end
			else if(scoreLg <= 3)
			{ //cnd start
				tMS.fontSize = 105;
			} //cnd end
			else if(scoreLg <= 4)
			{ //cnd start
				tMS.fontSize = 85;
			} //cnd end
			else if(scoreLg <= 5)
			{ //cnd start
				tMS.fontSize = 70;
			} //cnd end
			else if(scoreLg <= 6)
			{ //cnd start
				tMS.fontSize = 55;
			} //cnd end
			else{
				tMS.fontSize = 45;
			}
		} //cnd end
	} //mtd end OnGUI
} //class end
