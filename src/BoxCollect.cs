/*
 * Loads the next scene by build index while the object named Player is inside this trigger. On
 * each Dead flag from Lives, it restores a 70 s timer and moves the player to a fixed spawn point.
 * Start overrides Lives with 3 lives and 70 s.
 */
using UnityEngine;

public class BoxCollect : MonoBehaviour
{

    public bool nextLevel;
    private PlayerController thePlayer;
    private Lives Health;
    // Use this for initialization
    void Start()
    {
        nextLevel = false;
        thePlayer = FindObjectOfType<PlayerController>();
        Health = FindObjectOfType<Lives>();
        Health.LIVES = 3;
        Health.timer = 70;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Player")
        {
            nextLevel = true;

        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.name == "Player")
        {
            nextLevel = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (nextLevel)
        {
            // This runs on every frame that nextLevel stays true, and the scene that follows
            // depends on build order.
            Application.LoadLevel(Application.loadedLevel + 1);
        }
        if (Health.Dead)
        {
            // Lives has already removed the life. Restoring the timer stops further losses, and
            // clearing Dead makes the respawn happen once per timeout.
            Health.timer = 70;
            Health.Dead = false;
            thePlayer.transform.position = new Vector3(198, 977, -34);
        }
    }
}
