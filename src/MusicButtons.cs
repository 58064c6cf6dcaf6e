/*
 * Colour-memory game. A random pattern of values 0 to 3 (red, green, blue, yellow) is flashed on
 * four buttons by a coroutine, and the player repeats it by clicking. Each click goes to
 * testcorrect, which ignores input during playback and checks the value against the next expected
 * entry. Start gives Lives 3 lives and a 600 s timer and plays the first one-entry pattern.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MusicButtons : MonoBehaviour
{
    /// <summary>
    /// This is the expected sequence. onInList indexes the entry the player must press next and is
    /// kept below pattern.Count.
    /// </summary>
    List<int> pattern = new List<int>();
    /// <summary>
    /// Next(0, 4) excludes 4, so each entry is 0, 1, 2 or 3, matching the four cases in playBack.
    /// </summary>
    System.Random rand = new System.Random();
    private Lives Health;
    public Button RedB, GreenB, BlueB, YellowB;
    public AudioClip wrong;
    public AudioSource sound;
    int onInList;
    /// <summary>
    /// This is true while playBack runs. testcorrect returns early, so clicks made during a flash
    /// are ignored.
    /// </summary>
    bool playingBack = false;
    public Button Exit;
    // Use this for initialization
    void Start()
    {
        // This replaces any AudioSource assigned in the inspector with the one on this object.
        sound = GetComponent<AudioSource>();
        Health = FindObjectOfType<Lives>();
        Health.LIVES = 3;
        Health.timer = 600;
        print(pattern);
        pattern.Add(rand.Next(0, 4));
        StartCoroutine(playBack());
        Exit.onClick.AddListener(delegate
        {
            Debug.Log("I'm out");
            Application.Quit();
        });
        RedB.onClick.AddListener(delegate { RedB_Click(RedB, EventArgs.Empty); });
        GreenB.onClick.AddListener(delegate { GreenB_Click(GreenB, EventArgs.Empty); });
        BlueB.onClick.AddListener(delegate { BlueB_Click(BlueB, EventArgs.Empty); });
        YellowB.onClick.AddListener(delegate { YellowB_Click(YellowB, EventArgs.Empty); });
    }
    /// <summary>
    /// Each entry lights its button for 0.2 s, returns it to white, then waits another 0.2 s. A
    /// 3-entry pattern therefore takes 1.2 s.
    /// </summary>
    IEnumerator playBack()
    {
        playingBack = true;
        // The pattern cannot change during this loop, because additions come only from testcorrect
        // and clicks are blocked while playingBack is true.
        foreach (int i in pattern)
        {
            switch (i)
            {
                case 0:
                    RedB.image.color = Color.red;
                    yield return new WaitForSeconds(0.2f);
                    RedB.image.color = Color.white;
                    break;
                case 1:
                    GreenB.image.color = Color.green;
                    yield return new WaitForSeconds(0.2f);
                    GreenB.image.color = Color.white;
                    break;
                case 2:
                    BlueB.image.color = Color.blue;
                    yield return new WaitForSeconds(0.2f);
                    BlueB.image.color = Color.white;
                    break;
                case 3:
                    YellowB.image.color = Color.yellow;
                    yield return new WaitForSeconds(0.2f);
                    YellowB.image.color = Color.white;
                    break;

            }
            yield return new WaitForSeconds(0.2f);
        }
        playingBack = false;
    }

    /// <summary>
    /// Each click handler passes the value that playBack uses for its colour: red 0, green 1, blue
    /// 2, yellow 3.
    /// </summary>
    private void RedB_Click(object sender, EventArgs e)
    {
        testcorrect(0);
    }
    private void GreenB_Click(object sender, EventArgs e)
    {
        testcorrect(1);
    }
    private void BlueB_Click(object sender, EventArgs e)
    {
        testcorrect(2);
    }
    private void YellowB_Click(object sender, EventArgs e)
    {
        testcorrect(3);
    }
    /// <summary>
    /// A wrong press plays the error sound, starts and plays a new one-colour pattern, costs a life
    /// and restores the 600 s timer.
    /// </summary>
    void testcorrect(int color)
    {
        if (playingBack)
        {
            return;
        }
        // A correct press moves on to the next expected entry. The whole pattern repeated grows it by
        // one colour and plays it back from its first entry.
        if (pattern[onInList] == color)
        {
            // For example, with pattern [2, 0], clicking blue and then red brings onInList to 2,
            // which equals Count. A third entry is then added and all three are replayed.
            onInList++;
            if (onInList == pattern.Count)
            {
                pattern.Add(rand.Next(0, 4));
                onInList = 0;
                StartCoroutine(playBack());
            }
        }
        else
        {
            sound.PlayOneShot(wrong, 1.0f);
            onInList = 0;
            // A new list is built rather than clearing the old one, and onInList was already reset
            // so indexing starts at 0.
            pattern = new List<int>();
            pattern.Add(rand.Next(0, 4));
            StartCoroutine(playBack());
            // A wrong press always costs one life. When LIVES reaches 0, Lives loads the game-over
            // scene on its next Update.
            Health.LIVES--;
            Health.timer = 600;
        }
    }
    // Update is called once per frame
    void Update()
    {
         
    }
}
