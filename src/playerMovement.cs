using UnityEngine;

public class playerMovement : MonoBehaviour
{
    public Rigidbody rb; // rb calls the rigidbody. // Creating a variable named rb // 
    public float forwardForce = 2000f;   // forwardforce has a value of 2000 and public = allow to edit in unity       
    public float sidewaysForce = 50f;    // sidewaysforce has a value of 50 and public = allow to edit in unity    
    public float UpwardsForce = 125f;
    public float dirX; // creating a variable name for float

    // Update is called once per frame
    void FixedUpdate()
    {
        //Add a forward force
        rb.AddForce(0, 0, forwardForce * Time.deltaTime);

        //Set the variable equal to the horizontal axis
        dirX = Input.GetAxis("Horizontal");

        //Dictating how movement works
        if (Input.GetKey("d") || dirX > 0 )
        {
            // VelocityChange ignores mass, so sidewaysForce behaves as a direct speed change per
            // step.
            rb.AddForce(sidewaysForce * Time.deltaTime, 0, 0, ForceMode.VelocityChange); 
        }

        if (Input.GetKey("a") || dirX < 0 )
        {
            rb.AddForce(-sidewaysForce * Time.deltaTime, 0, 0, ForceMode.VelocityChange); // moving another way
        }
        
        ////Upwards force
        if(rb.position.y <= 1.01f && (Input.GetKey("w") || Input.GetKey(KeyCode.Space))) // jump only when the player is on the ground and a jump key is pressed
        {
            // Replaces the whole velocity, so sideways speed is lost and forward speed becomes 12
            // on every jump.
            rb.velocity = new Vector3(0.0f, UpwardsForce, 12.0f);

        }

        //Tell the game to end if the player falls down or leaves the track
        if(rb.position.y < -0.25f || rb.position.x > 9.5f || rb.position.x < -9.5f)
        {
            FindObjectOfType<gameManager>().endGame();
        }

    }
}
