/*
 * Drags the square to the mouse while the left button is held and sqCollider is set, then, once
 * TSquare reports squareIn, pins it to Target every frame.
 */
using UnityEngine;

public class Square : MonoBehaviour
{
    private float xPos;
    private float yPos;
    public bool sqCollider = false;
    private TSquare TSquare;
    public Transform Target;
    // Use this for initialization
    void Start()
    {
        TSquare = FindObjectOfType<TSquare>();

    }

    // Update is called once per frame
    void Update()
    {
        // Pixels are divided by 50, then 7.5 is subtracted, so a mouse x of 375 maps to 0.
        xPos = Input.mousePosition.x / 50 - 7.5f;
        yPos = Input.mousePosition.y / 50 - 7.5f;
        if (Input.GetMouseButton(0) && !TSquare.squareIn && sqCollider == true)
        {
            transform.position = new Vector3(xPos, yPos, 0);
        }
        if (TSquare.squareIn == true)
        {
            transform.position = new Vector3(Target.position.x, Target.position.y, Target.position.z);
        }
    }
}
