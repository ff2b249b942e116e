using UnityEngine;

public class ActionStarFall : MonoBehaviour 
{ //class start

	public GameObject endPoint;
	public float speed;

	void Start () 
	{ //mtd start Start

	} //mtd end Start

	void FixedUpdate () 
	{ //mtd start FixedUpdate
		if(endPoint && (transform.position.y > endPoint.transform.position.y))
		{ //cnd start
			transform.Translate(0,speed,0);
		} //cnd end
		else if(endPoint)
		{ //cnd start
			transform.position = endPoint.transform.position;
		} //cnd end
	}//mtd end FixedUpdate
}//class end
