using UnityEngine;

/// <summary>
/// Spawns 20 bolts at random points 0.15 s apart, about three seconds in all, then removes itself.
/// </summary>
public class CallLightningEffect : MonoBehaviour 
{ //class start
	public GameObject LightThunder;
	private float currentTime;
	private float lastTime;
	private int timesSkill;

	void Start()
	{ //mtd start Start
		lastTime = Time.time;
	} //mtd end Start
	
	void Update()
	{ //mtd start Update
		currentTime = Time.time;
		// At most one bolt per frame, so slow frames stretch the gap.
		if( (currentTime - lastTime) >= 0.15 )
		{ //cnd start
			lastTime = currentTime;
			Vector3 vc = new Vector3(Random.Range(-8.5f, 8.5f), Random.Range(-11f,6.5f), 0);
			Instantiate(LightThunder, vc, Quaternion.identity);
			timesSkill += 1;
		} //cnd end

		if(timesSkill >= 20)
		{ //cnd start
			Destroy(gameObject);
		} //cnd end
	} //mtd end Update
} //class end
