using UnityEngine;

public class ClickResumeController : MonoBehaviour 
{ //class start
	
	void Start() 
	{ //mtd start Start

	} //mtd end Start

	void Update () 
	{ //mtd start Update

	} //mtd end Update

	void OnMouseDown()
	{ //mtd start OnMouseDown
		// Mirrors the pause button: same sound call, but InPauseGame gets true rather than false.
		transform.parent.SendMessage("OnSetActBttnPause");
		transform.parent.parent.FindChild("GameManagerPanel").SendMessage("CallSoundPause");
		transform.parent.parent.FindChild("GameManagerPanel").SendMessage("InPauseGame",true);
	} //mtd end OnMouseDown

} //class end
