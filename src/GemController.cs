using UnityEngine;
using System.Collections.Generic;

public class GemController : MonoBehaviour 
{ //class start
	public List<GemController> neighbors = new List<GemController>();

	public void AddNeighbor(GemController g)
	{ //mtd start AddNeighbor
		// Each touching gem is kept once.
		if(!neighbors.Contains(g))
		{ //cnd start
			neighbors.Add(g);
		} //cnd end
	} //mtd end AddNeighbor

	public void RemoveNeighbor(GemController g)
	{ //mtd start RemoveNeighbor
		// Removing a gem that is not in the list changes nothing.
		neighbors.Remove(g);
	} //mtd end RemoveNeighbor
} //class end
