/*
 * Runs the level-select map: it reads the saved level name from PlayerPrefs and places a player
 * marker on the map. If the saved level is not the first, the marker moves at a fixed speed from
 * the previous level to it. Level buttons up to the saved one are unlocked by message and earlier
 * ones are marked complete. When the move ends, or two seconds after start on a first play, the
 * mission table opens for the current level. While the table is open, map dragging and level
 * touches are off, and EndMission turns them back on.
 */
using UnityEngine;

public class ManagementInSelect : MonoBehaviour {

    private string nowLvl;
    public GameObject player;
    public GameObject missionTable;
    public GameObject mapObject;
    private GameObject currentTable;
    public GameObject[] levels;

    private bool firstPlay;
    private bool hasWait;
    private bool hasLock;
    private bool finishMove;

    private float currentTime;
    private float lastTime = 0.0f;
    private float journeyLength;
    private float startTime;
    public float speed;
    private Vector3 startPos;
    private Vector3 endPos;

    private int countAct = 0;

	// Use this for initialization
	void Start () {
        // Entries in levels must be named like the values saved under "level"; a saved name that
        // matches none leaves firstPlay false and journeyLength 0, so no marker is spawned and
        // RunObj does nothing.
        if(PlayerPrefs.HasKey("level"))
        {
            nowLvl = PlayerPrefs.GetString("level");
            for(int i = 0; i < levels.Length; ++i)
            {
                if(levels[i].name == nowLvl)
                {
                    print(nowLvl);
                    // For a match at index i, countAct = i marks levels 0 to i-1 complete on the
                    // next Update, and the marker travels from levels[i-1] to levels[i].
                    if(i > 0)
                    {
                        countAct = i;
                        // player is reassigned from the prefab to its clone, so all later moves
                        // act on the clone.
                        player = Instantiate(player, levels[i - 1].transform.position , Quaternion.identity) as GameObject;
                        player.transform.parent = mapObject.transform;
                        startPos = levels[i - 1].transform.position;
                        endPos = levels[i].transform.position;
                        journeyLength = Vector3.Distance(startPos, endPos);
                        startTime = Time.time;
                        break;
                    }
                    else
                    {
                        firstPlay = true;
                        player = Instantiate(player, levels[0].transform.position, Quaternion.identity) as GameObject;
                        player.transform.parent = mapObject.transform;
                    }
                }
            }
        }
        else
        {
            PlayerPrefs.SetString("level", "InGame01");
            nowLvl = "InGame01";
            firstPlay = true;
            player = Instantiate(player, levels[0].transform.position, Quaternion.identity) as GameObject;
            player.transform.parent = mapObject.transform;
        }
        lastTime = Time.time;        
	}

    public void OnResetLevelChosed(string ls)
    {
        print(ls);
        if(nowLvl != ls)
        {
            nowLvl = ls;
        }
    }

    private void OnSetTouchRound(bool t)
    {
        foreach(GameObject level in levels)
        {
            level.SendMessage("OnHasBoxInMap", t);
        }
    }

    public void CallMission()
    {
        // Only one mission table exists at a time; a call while one is open is ignored.
        if(!currentTable)
        {
            OnSetTouchRound(false);
            if(mapObject)
            {
                mapObject.SendMessage("OnSetDrag", false);
            }
            if(missionTable)
            {
                currentTable = Instantiate(missionTable, Vector3.zero, Quaternion.identity) as GameObject;
                currentTable.SendMessage("OnSetNowLevel", nowLvl);
            }
        }
    }

    public void EndMission()
    {
        if(mapObject)
        {
            mapObject.SendMessage("OnSetDrag", true);
        }
        OnSetTouchRound(true);
    }
	// Update is called once per frame
	void Update () {
        // Runs on the first Update only, sending OnSetHasActed to each level up to and including
        // the saved one, so buttons for later levels ignore clicks.
        if(hasLock == false)
        {
            hasLock = true;
            for (int i = 0; i < levels.Length; ++i)
            {
                levels[i].SendMessage("OnSetHasActed");
                if (levels[i].name == nowLvl)
                {
                    break;
                }
            }
        }

        if(firstPlay)
        {
            currentTime = Time.time;
            if (currentTime - lastTime >= 2.0f)
            {
                lastTime = currentTime;
                if (!hasWait)
                {
                    hasWait = true;
                    CallMission();
                }
            }
        }
        else
        {
            OnSetActComplete();

            if(!finishMove)
            {
                RunObj();
            }

        }
	}

    private void OnSetActComplete()
    {
        if(countAct == 0)
        {
            return;
        }
        else
        {
            for(int i = 0; i < countAct; ++i)
            {
               levels[i].SendMessage("OnActiveCompleteGame");
            }
            countAct = 0;
        }
    }

    private void RunObj()
    {
        if(journeyLength > 0)
        {
            // Example: speed 5 and journeyLength 20 give fracJourney 0.5 after 2 s and 1 after 4
            // s, when the table opens once; Lerp clamps values above 1, so the marker stays on
            // endPos.
            float distCovered = (Time.time - startTime) * speed;
            // Fraction of journey completed = current distance divided by total distance.
            float fracJourney = distCovered / journeyLength;
            // Set our position as a fraction of the distance between the markers.
            if(fracJourney >= 1.0f && !hasWait)
            {
                hasWait = true;
                CallMission();
                finishMove = true;
            }
            player.transform.position = Vector3.Lerp(startPos, endPos, fracJourney);
        }
    }
}
