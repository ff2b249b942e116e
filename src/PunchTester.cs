/*
 * Keyboard test hooks: pressing S, R or M starts a one-second punch-eased scale, rotate or move
 * tween on this object and logs it.
 */
using UnityEngine;

public class PunchTester : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown is true only in the frame the key goes down, so holding a key starts one
		// tween.
		if(Input.GetKeyDown(KeyCode.S)){
			LeanTween.scale(gameObject, Vector3.one, 1f).setEase( LeanTweenType.punch );
			print("scale punch!");
		}
		if(Input.GetKeyDown(KeyCode.R)){
			LeanTween.rotate(gameObject, Vector3.one, 1f).setEase( LeanTweenType.punch );
			print("rotate punch!");
		}
		if(Input.GetKeyDown(KeyCode.M)){
			LeanTween.move(gameObject, new Vector3(0,0,1), 1f).setEase( LeanTweenType.punch );
			print("move punch!");
		}

	}
}
