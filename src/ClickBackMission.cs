using UnityEngine;

public class ClickBackMission : MonoBehaviour 
{ //class start
	void OnMouseDown()
	{ //mtd start OnMouseDown
		transform.parent.SendMessage("OnDestroyMission");
	} //mtd end OnMouseDown
} //class end
