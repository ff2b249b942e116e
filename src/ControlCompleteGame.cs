using UnityEngine;

public class ControlCompleteGame : MonoBehaviour 
{ //class start
	public GameObject[] star;
	public GameObject effectStart;
	public AudioSource aS;
	private int count;
	private int st;
	private bool hasStar = false;
	private bool hasCheck = false;
	private float crt;
	private float lst;
	private Vector3 pA;

	void Start()
	{ //mtd start Start
		lst = Time.time;
		aS = gameObject.GetComponent<AudioSource>();

		// Only a saved 1 mutes; otherwise the source keeps its own setting.
		if(PlayerPrefs.HasKey("mute") && PlayerPrefs.GetInt("mute") == 1)
		{ //cnd start
			aS.mute = true;
		} //cnd end
	} //mtd end Start

	/// <summary>
	/// Clearing hasCheck makes the next Update re-evaluate, but hasStar limits the hiding to once.
	/// </summary>
	public void OnSetStar(int c)
	{ //mtd start OnSetStar
		st = c;
		hasCheck = false;
	} //mtd end OnSetStar

	void OnPlayFX()
	{ //mtd start OnPlayFX
		if(!aS.isPlaying)
		{ //cnd start
			aS.Play();
		} //cnd end
	} //mtd end OnPlayFX

	void Update ()
	{ //mtd start Update
		if(!hasCheck)
		{ //cnd start
			hasCheck = true;
			count = star.Length;

			// Hides stars from index st on; 3 stars with st 1 leave only star[0].
			if(count > st && !hasStar)
			{ //cnd start
				for(int i = st;i < count;i++)
				{ //lp start
					star[i].SetActive(false);
				} //lp end
				hasStar = true;
			} //cnd end
		} //cnd end

		crt = Time.time;
		// Every second while effectStart is set, plays the sound if idle and spawns one effect at
		// a random point.
		if(crt - lst > 1f)
		{
			lst = crt;
			if(effectStart)
			{ //cnd start
				OnPlayFX();
			pA = new Vector3(Random.Range(-8f,8f), Random.Range(-12f,12f), transform.position.z);
			Instantiate(effectStart, pA, Quaternion.identity);
			} //cnd end
		}
	}//mtd end Update
} //class end
