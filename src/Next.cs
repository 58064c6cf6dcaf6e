/*
 * Between-level screen that shows the cursor and wires NextB to load the next scene by build index
 * and Exit to quit. Escape also quits and is checked every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Next : MonoBehaviour
{

    public Button NextB;
    public Button Exit;
    // Use this for initialization
    void Start()
    {
        // The cursor is shown here because PlayerController and Mouse hide it every frame.
        Cursor.visible = true;

        NextB.onClick.AddListener(delegate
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
