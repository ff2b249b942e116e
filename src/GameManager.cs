using UnityEngine;

public class GameManager : MonoBehaviour 
{ //class start
	public bool inPlay = true;

	void CallSoundPause()
	{ //mtd start CallSoundPause
		AudioSource aS = gameObject.GetComponent<AudioSource>();
		// Only a saved 1 mutes, as in the other sound scripts.
		if(PlayerPrefs.HasKey("mute") && PlayerPrefs.GetInt("mute") == 1)
		{ //cnd start
			aS.mute = true;
		} //cnd end
		aS.Play();
	} //mtd end CallSoundPause

	void InPauseGame(bool p)
	{ //mtd start InPauseGame
		// false on pause, true on resume.
		inPlay = p;
	} //mtd end InPauseGame
} //class end
