/*
 * Drags this piece with the mouse while the left button is held and Mouse has set B1Collider,
 * until TB1 reports B1In; after that the piece is snapped to Target every frame.
 */
using UnityEngine;

public class B1 : MonoBehaviour
{
    private TB1 tanTB1;
    private float xPos, yPos;
    public bool B1Collider;
    public Transform Target;
    // Use this for initialization
    void Start()
    {
        tanTB1 = FindObjectOfType<TB1>();
    }

    // Update is called once per frame
    void Update()
    {
        // Screen pixels become world units at 50 pixels per unit, shifted by 7.5, so pixel 375
        // maps to 0 and pixel 0 maps to -7.5.
        xPos = Input.mousePosition.x / 50 - 7.5f;
        yPos = Input.mousePosition.y / 50 - 7.5f;
        if (Input.GetMouseButton(0) && !tanTB1.B1In && B1Collider)
        {
            transform.position = new Vector3(xPos, yPos, 0);
        }
        // This runs after the drag step, so once B1In is true the Target position wins over the
        // cursor.
        if (tanTB1.B1In)
        {
            transform.position = new Vector3(Target.position.x, Target.position.y, Target.position.z);
        }
    }
}
