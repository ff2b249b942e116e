using UnityEngine;

public class ControlArrowHelp : MonoBehaviour 
{ //class start
	public bool hasVetical = false;
	public bool hasUp = false;
	public float speed;
	public float rangerMove;
	private float posX;
	private float posY;
	private float endPosX;
	private float endPosY;

	void Start()
	{ //mtd start Start
		posX = transform.position.x;
		endPosX = posX + rangerMove;
		posY = transform.position.y;
		endPosY = posY + rangerMove;
	} //mtd end Start

	void FixedUpdate()
	{ //mtd start FixedUpdate
		if(hasUp)
		{
			if(transform.position.y > endPosY)
			{ //cnd start
				transform.Translate(0f, speed,0f);
			} //cnd end
			else {
				transform.position = new Vector3(posX,posY,transform.position.z);
			}
		}
		else if(!hasVetical)
		{ //cnd start
			if(transform.position.x < endPosX)
			{ //cnd start
				transform.Translate(speed,0f,0f);
			} //cnd end
			else {
				transform.position = new Vector3(posX,posY,transform.position.z);
			}
		} //cnd end
		else {
			if(transform.position.y < endPosY)
			{ //cnd start
				transform.Translate(0f,speed,0f);
			} //cnd end
			else {
				transform.position = new Vector3(posX,posY,transform.position.z);
			}
		}
	} //mtd end FixedUpdate

} //class end
