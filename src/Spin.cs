using UnityEngine;

public class Spin : MonoBehaviour
{
    public float speed = 10f;


    // Update is called once per frame
    void Update()
    {
        // Rotates at speed degrees per second around the z axis.
        transform.Rotate(Vector3.forward, speed * Time.deltaTime);
    }
}
