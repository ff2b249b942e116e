using UnityEngine;

public class BoxHelperController : MonoBehaviour 
{ //class start

	void OnDestroySelf()
	{ //mtd start OnDestroySelf
		print("mmmm");
		Destroy(gameObject);
	} //mtd end OnDestroySelf

} //class end
