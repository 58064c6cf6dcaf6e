/*
 * Sets S1In while a collider named exactly S1 is inside this trigger, and clears it when that
 * collider leaves.
 */
using UnityEngine;

public class TS1 : MonoBehaviour
{


    public S1 TrS1;
    public Transform Target;
    public Transform S1;
    public bool S1In;

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "S1")
        {
            S1In = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "S1")
        {
            S1In = false;
        }
    }

}
