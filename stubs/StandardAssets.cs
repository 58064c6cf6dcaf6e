// A plain stand-in for Unity's standard assets, written from what the game's scripts call: the
// cross-platform input and the 2D character. It is not Unity's code.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        // The Jump button is the space bar.
        public static bool GetButtonDown(string name)
        {
            return name == "Jump" && Input.GetKeyDown(KeyCode.Space);
        }

        // The Horizontal axis is -1, 0 or 1 from the arrow keys.
        public static float GetAxis(string name)
        {
            if (name != "Horizontal")
                return 0;
            return (Input.GetKey(KeyCode.RightArrow) ? 1 : 0) - (Input.GetKey(KeyCode.LeftArrow) ? 1 : 0);
        }
    }
}

namespace UnityStandardAssets._2D
{
    public class PlatformerCharacter2D : MonoBehaviour
    {
        public float maxSpeed = 10f;
        public float jumpSpeed = 8f;
        public float crouchSpeed = 0.5f;
        public float groundCheckRadius = 0.55f;
        public LayerMask whatIsGround;

        // Sets the horizontal speed from move, slower while crouching, and jumps only when standing
        // on something.
        public void Move(float move, bool crouch, bool jump)
        {
            Rigidbody2D body = GetComponent<Rigidbody2D>();
            body.velocity.x = move * maxSpeed * (crouch ? crouchSpeed : 1);
            if (jump && Physics2D.OverlapCircle(transform.position, groundCheckRadius, whatIsGround))
                body.velocity.y = jumpSpeed;
        }
    }
}
