/*
 * Shared countdown and life counter. Each frame the timer falls by the frame time. At zero a life
 * is lost and Dead is raised for the scene script to handle. The Image shows a sprite for 3, 2 or
 * 1 lives, and 0 or fewer loads the game-over scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Lives : MonoBehaviour
{
    public Sprite Health1, Health2, Health3;
    public float timer;
    public float LIVES;
    public bool Dead;
    
    // Use this for initialization
    void Start()
    {
        Dead = false;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        // BoxCollect, Magic, Mouse and music reset timer and Dead. If no script resets them, the
        // timer stays at or below 0 and LIVES drops again every frame.
        if (timer <= 0)
        {
            LIVES--;
            Dead = true;
        }
        // LIVES is a float, but whole-number decrements from 3 land exactly on 3, 2 and 1.
        if (LIVES == 3)
        {
            gameObject.GetComponent<Image>().sprite = Health3;
        }
        else if (LIVES == 2)
        {
            gameObject.GetComponent<Image>().sprite = Health2;
        }
        else if (LIVES == 1)
        {
            gameObject.GetComponent<Image>().sprite = Health1;
        }
        else if (LIVES <= 0)
        {
            Application.LoadLevel("mGame Over");
        }
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
    }
}
