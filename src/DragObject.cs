/*
 * Drags any object tagged "move" that a ray under the mouse hits, keeping it at its depth from the
 * camera while the button is held. On the first grab it reports the object's root to GameManager
 * and sends OnSetActiveCheck to the object. On release it asks GameManager to total and clear its
 * record, then puts the object back where that first grab found it.
 */
using UnityEngine;

public class DragObject : MonoBehaviour {
    private float dist;
    private Transform toDrag;
    private bool dragging = false;
    private bool hasSaveBefore = false;
    private Vector3 offset;
    private Vector3 beforePos;
	// Update is called once per frame
	void Update () {
	   if(Input.GetMouseButtonDown(0))
       {
           Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
           RaycastHit hit;

           // Physics.Raycast hits only 3D colliders, so an object without one is never picked.
           if(Physics.Raycast(ray, out hit))
           {
               if(hit.transform.tag == "move")
               {
                   if(!hasSaveBefore)
                   {
                       GameObject.Find("GameManager").SendMessage("OnAddChildSaga", hit.transform.root.gameObject);
                       hit.transform.SendMessage("OnSetActiveCheck", true);
                       hasSaveBefore = true;
                       beforePos = hit.transform.position;
                   }
                   
                   toDrag = hit.transform;
                   // Used as the screen point's z so ScreenToWorldPoint lands on the object's
                   // plane; an object at z 0 with the camera at z -10 gives 10.
                   dist = hit.transform.position.z - Camera.main.transform.position.z;

                   Vector3 v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, dist);
                   v3 = Camera.main.ScreenToWorldPoint(v3);
                   offset = toDrag.position - v3;
                   toDrag.position = v3;
                   dragging = true;
               }
           }
       }

       if(Input.GetMouseButton(0) && dragging)
       {
           Vector3 v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, dist);
           v3 = Camera.main.ScreenToWorldPoint(v3);
           toDrag.position = v3;
       }

       if(Input.GetMouseButtonUp(0))
       {
           dragging = false;
           // Needs an object named GameManager; the recorded objects and their checks are cleared
           // there.
           GameObject.Find("GameManager").SendMessage("OnTotalSaga");
           if(hasSaveBefore)
           {
               hasSaveBefore = false;
               toDrag.position = beforePos;
           }
       }
	}
}
