/*
 * Menu screen that shows the cursor, wires Play to load the next scene by build index and Exit to
 * quit the application. Escape also quits and is checked every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ClickExit : MonoBehaviour
{

    public Button Play, Exit;


    // Use this for initialization
    void Start()
    {
        // The cursor is shown again here because PlayerController and Mouse hide it every frame.
        Cursor.visible = true;
        Play.onClick.AddListener(delegate
        {
            Application.LoadLevel(Application.loadedLevel + 1);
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
