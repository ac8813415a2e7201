using UnityEngine;

public class playerCollision : MonoBehaviour //creating a monobehavior script
{
    
    public playerMovement movement; // this is a public variable meaning that we will be able to get the script

    /// <summary>
    /// Tag comparison is exact and case-sensitive, so only colliders tagged "Obstacle" end the
    /// game.
    /// </summary>
    void OnCollisionEnter(Collision collisionInfo) //setup a function on collision checks every single thing the player collides with
    {
        if (collisionInfo.collider.tag == "Obstacle") // if the player collision has the tag obstacle do the following
        {
            movement.enabled = false; // disable the player movement
            // Movement is disabled first so the player stops being pushed and the out-of-bounds
            // check stops calling endGame during the restart delay.
            FindObjectOfType<gameManager>().endGame(); // connected to the gameManager to call function endGame   
        }
    }
}
