using UnityEngine;

public class ControlSound : MonoBehaviour 
{ //class start
	
	public GameObject upSound;
	private bool toggleSound;
	private AudioSource aSMenu;

	void Start () 
	{ //mtd start Start
		toggleSound = true;
		aSMenu = gameObject.GetComponent<AudioSource>();
		
		// A missing key is written as 0, so later scenes read sound as on.
		if(PlayerPrefs.HasKey("mute"))
		{ //cnd start
			if(PlayerPrefs.GetInt("mute") == 1)
			{ //cnd start
				toggleSound = false;
			} //cnd end
		} //cnd end
		else {
			PlayerPrefs.SetInt("mute", 0);
		}
		
		aSMenu.mute = !toggleSound;
		aSMenu.Play();
	} //mtd end Start
	
	void Update () 
	{ //mtd start Update
		// Applies a tap on the next Update, showing upSound when sound is on and saving the
		// setting at once.
		if(toggleSound != upSound.activeSelf)
		{ //cnd start
			upSound.SetActive(toggleSound);
			aSMenu.mute = !toggleSound;
			if(toggleSound)
			{ //cnd start
				PlayerPrefs.SetInt("mute", 0);
				PlayerPrefs.Save();
			} //cnd end
			else
			{ //cnd start
				PlayerPrefs.SetInt("mute", 1);
				PlayerPrefs.Save();
			} //cnd end
		} //cnd end
	} //mtd end Update
	
	void OnMouseDown()
	{ //mtd start OnMouseDown
		toggleSound = !toggleSound;
	} //mtd end OnMouseDown
} //class end
