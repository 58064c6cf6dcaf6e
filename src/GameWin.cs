/*
 * Win screen that shows the cursor and wires PlayAgain to scene index 0, the first scene in build
 * order. Exit quits, and Escape is checked every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameWin : MonoBehaviour
{
    public Button PlayAgain, Exit;

    void Start()
    {
        Cursor.visible = true;
        PlayAgain.onClick.AddListener(delegate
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
