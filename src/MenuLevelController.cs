/*
 * One level button on the map. A click sends its level name and a mission request to the manager,
 * but only after the manager has both turned map touches on and unlocked this level.
 * OnActiveCompleteGame swaps the incomplete visual for the complete one.
 */
using UnityEngine;

public class MenuLevelController : MonoBehaviour {
    public GameObject inComp;
    public GameObject comp;
    public GameObject manager;
    public string level;

    private bool hasBox = false;
    private bool hasActed = false;
	// Use this for initialization
	void Start () {
        comp.SetActive(false);
	}

    public void OnActiveCompleteGame()
    {
        inComp.SetActive(false);
        comp.SetActive(true);
        print("vao day");
    }
	// Update is called once per frame
	void Update () {
	}

    private void OnSetHasActed()
    {
        hasActed = true;
    }

    private void OnMouseDown()
    {
        if(hasBox && hasActed)
        {
            if (manager)
            {
                manager.SendMessage("OnResetLevelChosed", level);
                manager.SendMessage("CallMission");
            }
        }
    }
    private void OnHasBoxInMap(bool b)
    {
        hasBox = b;
    }
}
