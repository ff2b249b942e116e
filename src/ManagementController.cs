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
        // More than two objects recorded are reported; the record is cleared in both cases, so
        // later adds start a new group.
        if(count > 2)
        {
            print("nhieu hon 2");
            OnRefreshSaga();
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
