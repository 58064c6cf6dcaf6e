/*
 * Keyboard platformer movement on a Rigidbody2D. Arrow keys set horizontal velocity directly,
 * Space jumps with one extra jump in the air, and Up/Down climb while LadderZone has set onLadder.
 * Ground contact is sampled in FixedUpdate and read in Update. On a ladder, gravity is switched
 * off and replaced by a climb velocity. Touching the lever sets Lever.leverFlip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    public float moveSpeed, jumpHeight;
    public Transform groundCheck;
    public float groundCheckRadius;
    public LayerMask whatIsGround;
    private bool grounded;
    private bool doubleJumped;
    public bool onLadder;
    private Rigidbody2D myRigidBody2D;
    public bool onLever;

    public float climbSpeed;
    private float climbVelocity;
    /// <summary>
    /// This holds the gravityScale from the inspector, so it can be restored after a ladder sets it
    /// to 0.
    /// </summary>
    float gravityStore;
    /// <summary>
    /// Holds -1, 0 or 1 from Up/Down. The latest press wins, and releasing either key sets it to 0.
    /// </summary>
    float verticalSpeed;
    private Lever lever;
    public bool onBox;
    private Animator anim;
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        myRigidBody2D = GetComponent<Rigidbody2D>();
        gravityStore = myRigidBody2D.gravityScale;
        verticalSpeed = 0;
        lever = FindObjectOfType<Lever>();
        onBox = false;
    }

    void FixedUpdate()
    {
        // True when any collider on whatIsGround lies within groundCheckRadius of groundCheck.
        grounded = Physics2D.OverlapCircle(groundCheck.position, groundCheckRadius, whatIsGround);

    }
    void Update()
    {
        // Touching ground makes the air jump available again.
        if (grounded)
        {
            doubleJumped = false;
        }
        Cursor.visible = false;
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            verticalSpeed = 1;
        }
        else if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            verticalSpeed = 0;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            verticalSpeed = -1;
        }
        else if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            verticalSpeed = 0;
        }

        // Being grounded and not grounded exclude each other, so one press triggers at most one of
        // these two jumps.
        if (Input.GetKeyDown(KeyCode.Space) && grounded)
        {
            Jump();
        }
        if (Input.GetKeyDown(KeyCode.Space) && !doubleJumped && !grounded)
        {
            Jump();
            doubleJumped = true;
        }

        if (Input.GetKey(KeyCode.RightArrow))
        {
            // If both arrows are held, the left check runs last, so velocity ends at -moveSpeed.
            GetComponent<Rigidbody2D>().velocity = new Vector2(moveSpeed, GetComponent<Rigidbody2D>().velocity.y);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-moveSpeed, GetComponent<Rigidbody2D>().velocity.y);
        }
        // Releasing either arrow zeroes the x velocity even if the other arrow is still held. The
        // held key sets it again on the next frame.
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            Stop();
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            Stop();
        }
        anim.SetFloat("Speed", Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x));
        anim.SetBool("Ground", grounded);
        anim.SetBool("OnLadder", onLadder);
        anim.SetFloat("climbVelocity", Mathf.Abs(climbVelocity));
            // The sign of the x velocity sets the facing direction, and a negative x scale mirrors
            // the sprite when moving right. At rest the last facing is kept.
            if (GetComponent<Rigidbody2D>().velocity.x > 0)
            {
                transform.localScale = new Vector3(-79.70707f, 79.70707f, 1f);
            }
            else if (GetComponent<Rigidbody2D>().velocity.x < 0)
            {
                transform.localScale = new Vector3(79.70707f, 79.70707f, 1f);
            }
        //ladder
        if (onLadder)
        {
            myRigidBody2D.gravityScale = 0;
            // For example, climbSpeed 3 with Up held gives a climbVelocity of 3. With no key held
            // it is 0, so the player hangs on the ladder.
            climbVelocity = climbSpeed * verticalSpeed;
            myRigidBody2D.velocity = new Vector2(myRigidBody2D.velocity.x, climbVelocity);
        }
        if (!onLadder)//go back
        {
            // This restores the saved gravity on every frame spent off a ladder, not only at the
            // moment of leaving one.
            myRigidBody2D.gravityScale = gravityStore;
            climbVelocity = 0;
        }
        //lever
        if (onLever)
        {
            lever.leverFlip = true;
        }
    }

    public void Jump()
    {
        // jumpHeight is an upward velocity, not a height. It replaces the current y velocity, so a
        // double jump made while falling still rises at full speed.
        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, jumpHeight);
    }

    public void Stop()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, GetComponent<Rigidbody2D>().velocity.y);
    }
}
