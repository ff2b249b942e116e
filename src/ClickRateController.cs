using UnityEngine;

public class ClickRateController : MonoBehaviour 
{ //class start
	void OnMouseDown()
	{ //mtd start OnMouseDown
		// Opens the game's store page outside the app.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.puzzlegame");
	} //mtd end OnMouseDown
} //class end
