using UnityEngine;

public class ClickPlayMission : MonoBehaviour 
{ //class start
	void OnMouseDown()
	{ //mtd start OnMouseDown
		transform.parent.SendMessage("OnPlayGame");
	} //mtd end OnMouseDown
} //class end
