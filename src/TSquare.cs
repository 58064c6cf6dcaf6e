/*
 * Tracks whether a collider named exactly Square is inside this trigger; Square reads squareIn to
 * stop dragging and snap to its Target.
 */
using UnityEngine;

public class TSquare : MonoBehaviour
{


    public Square square;
    public Transform Target;
    public Transform Square;
    public bool squareIn;

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Square")
        {
            squareIn = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "Square")
        {
            squareIn = false;
        }
    }

}
