/*
 * Runs a rigidbody player forward: Update turns keys into flags, FixedUpdate turns flags into
 * forces, and collisions or falling below -5 call GameManager.EndGame and set both texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMt : MonoBehaviour
{
    public GameManager Gm;
    public Rigidbody rb;
    public float runspeed = 500f;
    public float strafeSpeed = 500f;
    public float jumpforce = 15f;
    public Text score;
    public Text score2;


    /// <summary>
    /// Written in Update, read in FixedUpdate, since the two run at different rates.
    /// </summary>
    protected bool strLeft, strRight, jump;
    private void OnCollisionEnter(Collision collision)
    {
        // EndGame disables this component, so this stops later hits from rewriting the end
        // message.
        if (!enabled) { return; }
        if (collision.collider.tag == "obstacle")
        {
            Gm.EndGame();
            score.text = "You lose!";
            score2.text = "You lose!";
        }

        if (collision.collider.tag == "midle")
        {
            score.text = "Half way!";
            score2.text = "Half way!";
        }

        if (collision.collider.tag == "fin") { 
            Gm.EndGame();
            score.text = "You win!";
            score2.text = "You win!";
        }
    }


    void Update()
    {
        if (Input.GetKey("a"))
        {
            strLeft = true;
        }
        else
        {
            strLeft= false;
        }
        if (Input.GetKey("d"))
        {
            strRight = true;
        }
        else
        {
            strRight= false;
        }
        // Exact zero vertical speed stands for grounded; the flag stays set until FixedUpdate
        // applies it, so a press between physics steps isn't lost.
        if (Input.GetKeyDown("space") && rb.velocity.y == 0)
        {
            jump = true;
        }
        if (transform.position.y < -5) {
            Gm.EndGame();
            score.text = "You lose!";
            score2.text = "You lose!";
        }

    }
    private void FixedUpdate()
    {
        rb.AddForce(0, 0, runspeed * Time.deltaTime);
        if (strLeft) 
        {
            rb.AddForce(-strafeSpeed * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if (strRight)
        {
            rb.AddForce(strafeSpeed * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if (jump)
        {
            rb.AddForce(Vector3.up * jumpforce, ForceMode.Impulse);
            // Clear after one impulse so a single press jumps once.
            jump = false;
        }
    }

}
