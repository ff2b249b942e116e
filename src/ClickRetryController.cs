using UnityEngine;

public class ClickRetryController : MonoBehaviour 
{ //class start
	void OnMouseDown()
	{ //mtd start OnMouseDown
		// Reloads the current scene by name, resetting its objects.
		Application.LoadLevel(Application.loadedLevelName);
	} //mtd end OnMouseDown
} //class end
