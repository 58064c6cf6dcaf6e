/*
 * Trigger area that sets PlayerController.onLadder while the object named Player overlaps it. The
 * controller reads that flag each frame to cancel gravity and climb.
 */
using UnityEngine;

public class LadderZone : MonoBehaviour
{

    private PlayerController thePlayer;
    // Use this for initialization
    void Start()
    {
        thePlayer = FindObjectOfType<PlayerController>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Player")
        { thePlayer.onLadder = true; }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.name == "Player")
        { thePlayer.onLadder = false; }
    }
}
