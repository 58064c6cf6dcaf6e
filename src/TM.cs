/*
 * Sets MIn while a collider named exactly M is inside this trigger, and clears it when that
 * collider leaves.
 */
using UnityEngine;

public class TM : MonoBehaviour
{


    public M TrM;
    public Transform Target;
    public Transform M;
    public bool MIn;

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "M")
        {
            MIn = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "M")
        {
            MIn = false;
        }
    }

}
