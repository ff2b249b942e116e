using UnityEngine;

public class ClickPauseController : MonoBehaviour 
{ //class start

	public GameObject upBttn;
	public GameObject downBttn;
	private bool hasLock = false;
	private GameManager gm;

	void Start () 
	{ //mtd start Start

	} //mtd end Start

	public void OnActivePauseBttn()
	{ //mtd start OnActivePauseBttn
		if(!upBttn.activeSelf)
		{ //cnd start
			upBttn.SetActive(true);
		} //cnd end
	} //mtd end OnActivePauseBttn

	void Update ()
	{ //mtd start Update
	} //mtd end Update

	public void OnLockBttn()
	{ //mtd start OnLockBttn
		hasLock = true;
	} //mtd end OnLockBttn

	
	void OnMouseDown()
	{ //mtd start OnMouseDown
		// Ignored after OnLockBttn or while the pause button is hidden. Hiding it here stops a
		// second tap pausing twice.
		if(!hasLock && upBttn && upBttn.activeSelf)
		{ //cnd start
			// Needs siblings named GameManagerPanel and MenuPause under the grandparent.
			transform.parent.parent.FindChild("GameManagerPanel").SendMessage("CallSoundPause");
			transform.parent.parent.FindChild("GameManagerPanel").SendMessage("InPauseGame", false);
			upBttn.SetActive(false);
			transform.parent.parent.FindChild("MenuPause").SendMessage("OnGetMenuWhenPaused");
		} //cnd end
	}//mtd end OnMouseDown
}//class end
