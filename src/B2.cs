/*
 * Drags this piece with the mouse while the left button is held and Mouse has set B2Collider,
 * until TB2 reports B2In; after that the piece is snapped to Target every frame.
 */
using UnityEngine;

public class B2 : MonoBehaviour
{
    private TB2 tanB2;
    private float xPos, yPos;
    public bool B2Collider;
    public Transform Target;
    // Use this for initialization
    void Start()
    {
        tanB2 = FindObjectOfType<TB2>();
    }

    // Update is called once per frame
    void Update()
    {
        // Screen pixels become world units at 50 pixels per unit, shifted by 7.5, so pixel 750
        // maps to 7.5.
        xPos = Input.mousePosition.x / 50 - 7.5f;
        yPos = Input.mousePosition.y / 50 - 7.5f;
        if (Input.GetMouseButton(0) && !tanB2.B2In && B2Collider)
        {
            transform.position = new Vector3(xPos, yPos, 0);
        }
        // This runs after the drag step, so once B2In is true the Target position wins over the
        // cursor.
        if (tanB2.B2In)
        {
            transform.position = new Vector3(Target.position.x, Target.position.y, Target.position.z);
        }
    }
}
