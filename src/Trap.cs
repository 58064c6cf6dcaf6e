/*
 * Drags the trapezoid to the mouse while the left button is held and TrapCollider is set, then,
 * once TTrap reports trapIn, pins it to Target each frame.
 */
using UnityEngine;

public class Trap : MonoBehaviour
{
    private float xPos;
    private float yPos;
    public bool TrapCollider = false;
    private TTrap tanTrap;
    public Transform Target;
    // Use this for initialization
    void Start()
    {
        tanTrap = FindObjectOfType<TTrap>();

    }

    // Update is called once per frame
    void Update()
    {
        // Scaled as in Square, so a mouse y of 475 gives 475/50 - 7.5 = 2.
        xPos = Input.mousePosition.x / 50 - 7.5f;
        yPos = Input.mousePosition.y / 50 - 7.5f;
        if (Input.GetMouseButton(0) && !tanTrap.trapIn && TrapCollider == true)
        {
            transform.position = new Vector3(xPos, yPos, 0);
        }
        if (tanTrap.trapIn == true)
        {
            transform.position = new Vector3(Target.position.x, Target.position.y, Target.position.z);
        }
    }
}
