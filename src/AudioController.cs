using UnityEngine;

public class AudioController : MonoBehaviour 
{ //class start
	private bool mt;

	void Start()
	{ //mtd start Start
		// With no saved key mt stays false; only a saved 1 mutes.
		if(PlayerPrefs.HasKey("mute"))
		{ //cnd start
			if(PlayerPrefs.GetInt("mute") == 1)
			{ //cnd start
				mt = true;
			} //cnd end
			else {
				mt = false;
			}
		} //cnd end
		
		gameObject.GetComponent<AudioSource>().mute = mt;
	} //mtd end Start

	void Update () 
	{ //mtd start Update

	} //mtd end Update
}//class end
