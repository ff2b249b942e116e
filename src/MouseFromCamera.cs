using UnityEngine;

/// <summary>
/// Has empty Start and Update, so adding it to an object changes no behaviour.
/// </summary>
public class MouseFromCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
