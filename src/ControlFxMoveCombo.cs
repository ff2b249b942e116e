using UnityEngine;

public class ControlFxMoveCombo : MonoBehaviour 
{ //class start

	private float currentTime;
	private float lastTime;

	void Start () 
	{ //mtd start Start
	} //mtd end Start
	
	/// <summary>
	/// Slides right 0.75 units per physics step up to x 0, waits one second, then keeps moving.
	/// </summary>
	void FixedUpdate () 
	{ //mtd start FixedUpdate
		if(transform.position.x < 0)
		{ //cnd start
			transform.Translate(0.75f, 0, 0);
		} //cnd end
		else
		{ //cnd start
			// A lastTime of 0 means the wait has not started.
			if(lastTime == 0)
			{ //cnd start
				lastTime = Time.time;
			} //cnd end

			currentTime = Time.time;
			if( (currentTime - lastTime) > 1f )
			{ //cnd start
				transform.Translate(0.75f, 0, 0);
			} //cnd end
		}
	}//mtd end FixedUpdate
} //class end
