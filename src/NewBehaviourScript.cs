using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewBehaviourScript : MonoBehaviour
{

    public Button Next;
    // Use this for initialization
    void Start()
    {
        Next.onClick.AddListener(delegate
        {
            // Loads whichever scene follows this one in the build order.
            Application.LoadLevel(Application.loadedLevel + 1);
        });
    }

    // Update is called once per frame
    void Update()
    {

    }
}
