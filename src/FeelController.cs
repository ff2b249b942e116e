using UnityEngine;

public class FeelController : MonoBehaviour 
{ //class start
	public GemController owner;

	void OnTriggerEnter (Collider other)
	{ //mtd start OnTriggerEnter
		if(other.tag == "gem")
		{ //cnd start
			owner.AddNeighbor(other.GetComponent<GemController> ());
		} //cnd end
	} //mtd end OnTriggerEnter
	
	void OnTriggerExit (Collider other)
	{ //mtd start OnTriggerExit
		if(other.tag == "gem")
		{ //cnd start
			owner.RemoveNeighbor(other.GetComponent<GemController> ());
		} //cnd end
	} //mtd end OnTriggerExit
} //class end
