using UnityEngine;

public class ChangeOpacity : MonoBehaviour 
{ //class start

	private float opc;
	private bool hasChange;

	void Start()
	{ //mtd start Start
		opc = 1f;
	} //mtd end Start

	/// <summary>
	/// Alpha pulses from 1 to 0.5 and back in 0.025 steps, 20 OnGUI calls each way.
	/// </summary>
	void OnGUI()
	{ //mtd start OnGUI
		if(!hasChange)
		{ //cnd start
			if(opc > 0.5)
			{ //cnd start
				opc -= 0.025f;
			} //cnd end
			else {
				hasChange = true;
			}
		}//cnd end
		else if(opc < 1f) {
			opc += 0.025f;
		}
		else
		{ //cnd start
			hasChange = false;
		} //cnd end
		gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f, opc);
	} //mtd end OnGUI

} //class end
