using UnityEngine;

public class ClickToSceneController : MonoBehaviour 
{ //class start
	void OnMouseDown()
	{ //mtd start OnMouseDown
		// The scene InMenu must be in the build settings.
		Application.LoadLevel("InMenu");
	} //mtd end OnMouseDown
} //class end
