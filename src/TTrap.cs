/*
 * Tracks whether a collider named exactly Trap is inside this trigger; Trap reads trapIn to stop
 * dragging and snap to its Target.
 */
using UnityEngine;

public class TTrap : MonoBehaviour
{


    public Trap Trapezoid;
    public Transform Target;
    public Transform Trap;
    public bool trapIn;

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Trap")
        {
            trapIn = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "Trap")
        {
            trapIn = false;
        }
    }

}
