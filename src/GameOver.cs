/*
 * Game-over screen that shows the cursor. Restart loads scene index 0, the first scene in build
 * order. Exit and Escape both quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{

    public Button Restart, Exit;
    // Use this for initialization
    void Start()
    {
        // The cursor must be turned back on because the gameplay scripts hide it every frame.
        Cursor.visible = true;
        Restart.onClick.AddListener(delegate
        {
            Application.LoadLevel(0);
        });
        Exit.onClick.AddListener(delegate
        {
            Application.Quit();
        });

    }



    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
    }
}
