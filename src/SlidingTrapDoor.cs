using UnityEngine;

public class SlidingTrapDoor : MonoBehaviour
{

    private Lever lever;
    public Transform other;
    public float speed;
    // Use this for initialization
    void Start()
    {
        lever = FindObjectOfType<Lever>();
    }

    // Update is called once per frame
    void Update()
    {
        if (lever.leverFlip)
        {
            // Moves speed units per second toward other and stops exactly on it.
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, other.position, step);
        }
    }
}
