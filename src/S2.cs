/*
 * Drags this piece with the mouse while the left button is held and Mouse has set S2Collider,
 * until TS2 reports S2In; after that the piece is snapped to Target every frame.
 */
using UnityEngine;

public class S2 : MonoBehaviour
{
    private TS2 tanS2;
    private float xPos, yPos;
    public bool S2Collider;
    public Transform Target;
    // Use this for initialization
    void Start()
    {
        tanS2 = FindObjectOfType<TS2>();
    }

    // Update is called once per frame
    void Update()
    {
        // Screen pixels become world units at 50 pixels per unit, shifted by 7.5, so pixel 0 maps
        // to -7.5.
        xPos = Input.mousePosition.x / 50 - 7.5f;
        yPos = Input.mousePosition.y / 50 - 7.5f;
        if (Input.GetMouseButton(0) && !tanS2.S2In && S2Collider)
        {
            transform.position = new Vector3(xPos, yPos, 0);
        }
        // This runs after the drag step, so once S2In is true the Target position wins over the
        // cursor.
        if (tanS2.S2In)
        {
            transform.position = new Vector3(Target.position.x, Target.position.y, Target.position.z);
        }
    }
}
