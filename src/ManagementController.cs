using UnityEngine;

/// <summary>
/// Collects up to ten dragged root objects and clears them together; a slot is filled only through
/// OnAddChildSaga.
/// </summary>
public class ManagementController : MonoBehaviour {
    public GameObject[] childSaga;
    private int count;
	// Use this for initialization
	void Start () {
        childSaga = new GameObject[10];
	}

    /// <summary>
    /// Throws once an eleventh object is added before a refresh, since the array holds ten.
    /// </summary>
    public void OnAddChildSaga(GameObject obj)
    {
        childSaga[count] = obj;
        ++count;
    }

    public void OnTotalSaga()
    {
        // With more than two objects recorded nothing is cleared, so later adds keep filling the
        // array.
        if(count > 2)
        {
            print("nhieu hon 2");
        }
        else
        {
            OnRefreshSaga();
        }
    }

    public void OnRefreshSaga()
    {
        if(count > 0)
        {
            // Only the first recorded object receives OnSetDeActCheck; the rest only get
            // HasChecked reset.
            childSaga[0].transform.FindChild("Move").gameObject.SendMessage("OnSetDeActCheck");

            for(int i = 0; i < count; ++i)
            {
                if(childSaga[i])
                {
                    childSaga[i].transform.FindChild("Move").GetComponent<ActionMoveObject>().HasChecked = false;
                }
                childSaga[i] = null;
            }
            count = 0;
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
