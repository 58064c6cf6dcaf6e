/*
 * Sets S2In while a collider named exactly S2 is inside this trigger, and clears it when that
 * collider leaves.
 */
using UnityEngine;

public class TS2 : MonoBehaviour
{


    public S2 TrS2;
    public Transform Target;
    public Transform S2;
    public bool S2In;

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "S2")
        {
            S2In = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "S2")
        {
            S2In = false;
        }
    }

}
