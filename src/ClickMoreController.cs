using UnityEngine;

public class ClickMoreController : MonoBehaviour 
{ //class start
	void OnMouseDown()
	{ //mtd start OnMouseDown
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	} //mtd end OnMouseDown
} //class end
