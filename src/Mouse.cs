/*
 * Cursor-following trigger for a drag puzzle. Its 3D trigger overlaps set a flag on whichever of
 * the seven pieces it touches. B1, B2, M, S1 and S2 use that flag to drag themselves and lock to
 * their targets once placed. When all seven T objects report their piece placed, the next scene by
 * build index loads. Start gives Lives 3 lives and 15 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Mouse : MonoBehaviour
{
    private Square Sq;
    private Trap Trape;
    private B1 TrB1;
    private B2 TrB2;
    private M TrM;
    private S1 TrS1;
    private S2 TrS2;
    private TB1 Tb1;
    private TB2 Tb2;
    private TS1 Ts1;
    private TS2 Ts2;
    private TM Tm;
    private TSquare Tsq;
    private TTrap Ttrap;
    private Lives Health;
    // Use this for initialization
    void Start()
    {
        Sq = FindObjectOfType<Square>();
        Trape = FindObjectOfType<Trap>();
        TrB1 = FindObjectOfType<B1>();
        TrB2 = FindObjectOfType<B2>();
        TrM = FindObjectOfType<M>();
        TrS1 = FindObjectOfType<S1>();
        TrS2 = FindObjectOfType<S2>();
        Tb1 = FindObjectOfType<TB1>();
        Tb2 = FindObjectOfType<TB2>();
        Ts1 = FindObjectOfType<TS1>();
        Ts2 = FindObjectOfType<TS2>();
        Tm = FindObjectOfType<TM>();
        Tsq = FindObjectOfType<TSquare>();
        Ttrap = FindObjectOfType<TTrap>();
        Health = FindObjectOfType<Lives>();
        Health.timer = 15;
        Health.LIVES = 3;

    }

    // Update is called once per frame
    void Update()
    {

        // This uses the same mapping as the piece scripts, pixel / 50 - 7.5, so x = 750 gives 7.5.
        // The z value comes from mousePosition, which Unity reports as 0.
        transform.position = new Vector3(Input.mousePosition.x / 50 - 7.5f, Input.mousePosition.y / 50 - 7.5f, Input.mousePosition.z);
        Cursor.visible = false;
        // This is polled every frame, and the load happens on the first frame in which all seven
        // flags are true together.
        if (Ttrap.trapIn && Tsq.squareIn && Tm.MIn && Ts1.S1In && Ts2.S2In && Tb1.B1In && Tb2.B2In)
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
        // Each timeout restores the 15 s timer, and clearing Dead makes this run once per lost
        // life.
        if (Health.Dead)
        {
            Health.timer = 15;
            Health.Dead = false;
        }
    }

    /// <summary>
    /// These are the 3D trigger callbacks, so the pieces need 3D colliders. Pieces are matched by
    /// exact GameObject name, which must stay as listed.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Square")
        {
            Sq.sqCollider = true;
        }   
        else if (other.name == "S1")
        {
            TrS1.S1Collider = true;
        }
        else if (other.name == "S2")
        {
            TrS2.S2Collider = true;
        }
        else if (other.name == "M")
        {
            TrM.MCollider = true;
        }
        else if (other.name == "B1")
        {
            TrB1.B1Collider = true;
        }
        else if (other.name == "B2")
        {
            TrB2.B2Collider = true;
        }
        else if (other.name == "Trap")
        {
            Trape.TrapCollider = true;
        }
    }
    /// <summary>
    /// Clearing the flag ends dragging for that piece once the cursor leaves it. A placed piece is
    /// still held at its target by its own script.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.name == "Square")
        {
            Sq.sqCollider = false;
        }
        else if (other.name == "S1")
        {
            TrS1.S1Collider = false;
        }
        else if (other.name == "S2")
        {
            TrS2.S2Collider = false;
        }
        else if (other.name == "M")
        {
            TrM.MCollider = false;
        }
        else if (other.name == "B1")
        {
            TrB1.B1Collider = false;
        }
        else if (other.name == "B2")
        {
            TrB2.B2Collider = false;
        }
        else if (other.name == "Trap")
        {
            Trape.TrapCollider = false;
        }
    }
}
