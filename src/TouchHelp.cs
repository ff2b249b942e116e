using UnityEngine;

/// <summary>
/// Ignores ended touches for the first second after Start, then tells c to destroy itself.
/// </summary>
public class TouchHelp : MonoBehaviour 
{ //class start
	public GameObject c;
	private float crt;
	private float lst;
	private bool hasWaited = false;

	void Start()
	{ //mtd start Start
		lst = Time.time;
	} //mtd end Start

	void Update()
	{ //mtd start Update
		if(!hasWaited)
		{
			crt = Time.time;
			if( (crt - lst) > 1f)
			{
				hasWaited = true;
			}
		}
	} //mtd end Update

	void OnTouchEndedAnyWhere()
	{ //mtd start OnTouchEndedAnyWhere
		// c may be unset or already destroyed, and Unity's bool check skips both.
		if(hasWaited && c)
		{ //cnd start
			c.SendMessage("OnDestroySelf");
		} //cnd end
	} //mtd end OnTouchEndedAnyWhere
}//class end
