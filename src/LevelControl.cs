using UnityEngine;

public class LevelControl : MonoBehaviour 
{ //class start

	string[] lvls;
	public int numberLevel;
	public int count;
	string lvl;

	void OnSetNumberLevel()
	{ //mtd start OnSetNumberLevel
		// Names run InGame01 to InGame09, then InGame10 onward; level 12 is InGame12.
		lvls = new string[numberLevel];
		string lvl_0 = "InGame";
		for(int l = 0; l < numberLevel; l++)
		{ //lp start
			if(l < 9)
			{ //cnd start
				lvls[l] = lvl_0 + "0" + (l+1).ToString();
			} //cnd end
			else {
				lvls[l] = lvl_0 + (l+1).ToString();
			}
		} //lp end
	} //mtd end OnSetNumberLevel

	void Start () 
	{ //mtd start Start
	 	// Zero is raised to one so the list is never empty.
	 	if(numberLevel == 0)
	 	{ //cnd start
	 		numberLevel = 1;
	 	} //cnd end
	 	OnSetNumberLevel();//Set up length level

		// count starts from its inspector value and lvl stays null when no name matches.
		foreach(string w in lvls)
		{ //lp start
			count += 1;
			if(w == Application.loadedLevelName)
			{ //cnd start
				lvl = count.ToString();
			} //cnd end
		} //lp end
		gameObject.GetComponent<TextMesh>().text = lvl;
	} //mtd end Start

	void Update () 
	{ //mtd start Update

	} //mtd end Update
} //class end
