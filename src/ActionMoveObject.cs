using UnityEngine;

/// <summary>
/// Adds same-tag pieces under a same-tag root to the manager's group, each piece at most once
/// through HasChecked.
/// </summary>
public class ActionMoveObject : MonoBehaviour 
{ //class start

	private string tagName;
	private string tagRoot;
	private GameObject manager;
	private bool checkActive;
	private bool hasChecked = false;

	public bool HasChecked
	{
		get {return hasChecked;}
		set {hasChecked = value;}
	}

	void Start()
	{ //mtd start Start
		tagName = gameObject.tag;
		tagRoot = transform.root.gameObject.tag;
		// Needs an object named GameManager that handles OnAddChildSaga.
		manager = GameObject.Find("GameManager");
	} //mtd end Start

	void OnSetActiveCheck(bool c)
	{ //mtd start OnSetActiveCheck
		if(checkActive != c)
		{ //cnd start
			checkActive = c;
		} //cnd end
	}//mtd end OnSetActiveCheck

	void OnSetDeActCheck()
	{ //mtd start OnSetDeActCheck
		checkActive = false;
	} //mtd end OnSetDeActCheck

	void OnTriggerEnter(Collider other)
	{ //mtd start OnTriggerEnter
		// The other object must carry ActionMoveObject, since its HasChecked is read here.
		if(other.tag == tagName && checkActive && other.transform.root.gameObject.tag == tagRoot && !OnTakeGraphicInGroup(other.gameObject))
		{ //cnd start
			// Marked before sending, so later contacts with this piece are ignored.
			other.gameObject.GetComponent<ActionMoveObject>().HasChecked = true;
			manager.SendMessage("OnAddChildSaga", other.transform.root.gameObject);
		} //cnd end
	} //mtd end OnTriggerEnter

	private bool OnTakeGraphicInGroup(GameObject g)
	{ //mtd start OnTakeGraphicInGroup
		return g.GetComponent<ActionMoveObject>().HasChecked;
	} //mtd end OnTakeGraphicInGroup
}//class end
