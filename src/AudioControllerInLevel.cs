using UnityEngine;

public class AudioControllerInLevel : MonoBehaviour 
{ //class start
	
	AudioSource au;
	int hasMute;
	void Start()
	{ //mtd start Start
		au = gameObject.GetComponent<AudioSource>();
		// A missing key counts as 0, and any value but 1 unmutes.
		if(PlayerPrefs.HasKey("mute"))
		{ //cnd start
			hasMute = PlayerPrefs.GetInt("mute");
		} //cnd end
		else {
			hasMute = 0;
		}
		
		if(hasMute == 1)
		{ //cnd start
			au.mute = true;
		} //cnd end
		else {
			au.mute = false;
		}
		au.Play();
	} //mtd end Start



	void Update () 
	{ //mtd start Update

	} //mtd end Update

} //class end
