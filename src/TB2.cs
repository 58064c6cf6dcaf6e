/*
 * Sets B2In while a collider named exactly B2 is inside this trigger, and clears it when that
 * collider leaves.
 */
using UnityEngine;

public class TB2 : MonoBehaviour
{


    public B2 TrB2;
    public Transform Target;
    public Transform B2;
    public bool B2In;

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "B2")
        {
            B2In = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "B2")
        {
            B2In = false;
        }
    }

}
