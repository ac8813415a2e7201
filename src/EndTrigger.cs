using UnityEngine;

public class EndTrigger : MonoBehaviour
{
    public gameManager gameManager; // i am creating a variable that connect to GameManager 

    /// <summary>
    /// Fires for any collider entering this trigger, not only the player.
    /// </summary>
    void OnTriggerEnter ()
    {
        gameManager.completeLevel(); 
    }
}
