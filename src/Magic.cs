/*
 * Scene script that gives Lives 3 lives and a 30 s first timer. It wires NextB to the next scene
 * by build index and Exit to quit. After each lost life it restores a 20 s timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Magic : MonoBehaviour
{
    private Lives Health;
    public Button NextB, Exit;

    void Start()
    {
        Health = FindObjectOfType<Lives>();
        Health.LIVES = 3;
        Health.timer = 30;
        NextB.onClick.AddListener(delegate
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        });
        Exit.onClick.AddListener(delegate
        {
            Application.Quit();
        });
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
    }

    // Update is called once per frame
    void Update()
    {
        if (Health.Dead)
        {
            // Later timeouts restore 20 s, which is shorter than the 30 s set in Start, and
            // clearing Dead makes this run once per loss.
            Health.timer = 20;
            Health.Dead = false;
        }
    }
}
