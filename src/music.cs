using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class music : MonoBehaviour {
    private Lives Health;

    public Button Exit;
    // Use this for initialization
    void Start () {
        Health = FindObjectOfType<Lives>();
        Health.LIVES = 3;
        Health.timer = 40;
    }
	
	// Update is called once per frame
	void Update () {
        if (Health.Dead)
        {
            // After a lost life the timer restarts at 30 rather than the opening 40.
            Health.timer = 30;
            Health.Dead = false;
        }
    }
}
