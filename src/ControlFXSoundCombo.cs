using UnityEngine;

public class ControlFXSoundCombo : MonoBehaviour 
{ //class start
	private AudioSource aS;

	void Start()
	{ //mtd start Start
		aS = gameObject.GetComponent<AudioSource>();

		// Mutes only for a saved 1, then plays once on creation.
		if(PlayerPrefs.HasKey("mute") && PlayerPrefs.GetInt("mute") == 1)
		{ //cnd start
			aS.mute = true;
		} //cnd end

		aS.Play();
	} //mtd end Start

	void Update() 
	{ //mtd start Update
	} //mtd end Update
} //class end
