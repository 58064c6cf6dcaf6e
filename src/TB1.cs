/*
 * Sets B1In while a collider named exactly B1 is inside this trigger, and clears it when that
 * collider leaves.
 */
using UnityEngine;

public class TB1 : MonoBehaviour
{


    public B1 TrB1;
    public Transform Target;
    public Transform B1;
    public bool B1In;

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "B1")
        {
            B1In = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "B1")
        {
            B1In = false;
        }
    }

}
