using UnityEngine;

public class ControlLoadLVL : MonoBehaviour 
{ //class start

	public string lvLoad;

	void Start () 
	{ //mtd start Start
	} //mtd end Start

	void OnMouseDown()
	{ //mtd start OnMouseDown
		// lvLoad must name a scene in the build.
		Application.LoadLevel(lvLoad);
	} //mtd end OnMouseDown
} //class end
