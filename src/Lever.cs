/*
 * When Player enters this trigger it sets PlayerController.onLever, and the controller then sets
 * leverFlip. From then on the pole is held at 90 degrees about z, and SlidingTrapDoor moves.
 */
using UnityEngine;

public class Lever : MonoBehaviour
{
    private PlayerController thePlayer;
    public bool leverFlip;
    public Transform pole;
    // Use this for initialization
    void Start()
    {
        thePlayer = FindObjectOfType<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        if (leverFlip)
        {
            pole.transform.rotation = Quaternion.Euler(1, 1, 90);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Player")
        { thePlayer.onLever = true; }
    }

}
