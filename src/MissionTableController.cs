/*
 * Holds the level chosen for the mission table; OnPlayGame loads that scene by name, and
 * OnDestroyMission removes the table and tells the ManagerController object to turn the map back
 * on.
 */
using UnityEngine;

public class MissionTableController : MonoBehaviour {
    private string levelIn;
	// Use this for initialization
	void Start () {
	}
	
    public void OnSetNowLevel(string l)
    {
        if(levelIn != l)
        {
            levelIn = l;
        }
    }

    private void OnPlayGame()
    {
        if(levelIn != null)
        {
            Application.LoadLevel(levelIn);
        }
    }

    private void OnDestroyMission()
    {
        Destroy(gameObject);
        GameObject.Find("ManagerController").SendMessage("EndMission");
    }
}
