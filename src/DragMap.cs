/*
 * Lets the mouse drag this object up and down once an OnSetDrag message turns dragging on, keeping
 * x at 0 and y strictly between -40 and 0.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider2D))]
public class DragMap : MonoBehaviour {
    private Vector3 screenPoint;
    private Vector3 offset;

    private bool hasDrag = false;

    private void OnMouseDown()
    {
         offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    private void OnMouseDrag()
    {
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPos = Camera.main.ScreenToWorldPoint(mousePos) + offset;

        // A drag point outside that range is dropped, not clamped, so the object stays at its last
        // valid place.
        if(hasDrag && curPos.y < 0f && curPos.y > -40f)
            transform.position = new Vector3(0f, curPos.y, curPos.z);
    }

    private void OnSetDrag(bool d)
    {
        if(hasDrag != d)
        {
            hasDrag = d;
        }
    }
}
