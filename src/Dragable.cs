/*
 * Lets the mouse drag this object while keeping its depth from the camera, and stores the latest
 * dragged position in Ultimapos.
 */
using UnityEngine;

public class Dragable : MonoBehaviour
{
    private Vector3 mOffset;
    private float mZCoord;
    public Vector3 Ultimapos;
    
    void OnMouseDown ()
    {
        mZCoord = Camera.main.WorldToScreenPoint (gameObject.transform.position).z;
        // The offset keeps the point that was clicked under the cursor, so the object does not
        // jump its pivot to the mouse.
        mOffset = gameObject.transform.position - this.GetMouseAsWorldPoint ();
    }
    
    private Vector3 GetMouseAsWorldPoint ()
    {
        Vector3 mousePoint = Input.mousePosition;
        mousePoint.z = mZCoord;
        return Camera.main.ScreenToWorldPoint (mousePoint);
    }
    
    void OnMouseDrag ()
    {
        transform.position = GetMouseAsWorldPoint () + mOffset;
        Ultimapos = transform.position;
    }
}
