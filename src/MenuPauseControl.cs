/*
 * Slides the pause menu each physics tick, 1 unit right toward x 0 while shown and 2 units left
 * toward x -25 while hidden.
 */
using UnityEngine;

public class MenuPauseControl : MonoBehaviour {

    public GameObject buttonPause;
    private bool hasMove = false;
    private bool hasMenu = false;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	    if(hasMenu)
        {
            if(transform.position.x < 0)
            {
                transform.Translate(1f, 0, 0);
            }
        }
        else
        {
            // Steps are not clamped, so the menu can pass either limit by less than one step.
            if(transform.position.x > -25f)
            {
                transform.Translate(-2f, 0, 0);
            }
        }
	}

    private void OnSetActBttnPause()
    {
        hasMenu = false;
        buttonPause.SendMessage("OnActivePauseBttn");
    }

    private void OnGetMenuWhenPaused()
    {
        hasMenu = true;
    }
}
