using UnityEngine;
using UnityEngine.SceneManagement;

public class gameManager : MonoBehaviour
{

    /// <summary>
    /// Set once per scene; the reload creates a fresh manager, resetting it to 0.
    /// </summary>
    int flag = 0;
    public float delay = 1f;
    public GameObject Complete; // creating a variable for accessing the level complete object
    public void completeLevel() // creating a function which will be connected to EndTrigger
    {
        Complete.SetActive(true); // set it to true
    }

    public void endGame()
    {
        // Guards against repeated calls from collisions and the bounds check scheduling several
        // reloads.
        if(flag == 0)
        {
            flag = 1;
            Debug.Log("Game Over"); // prints out text
            Invoke("reStart",delay); // delaying an function and called restart
        }
    }
    void reStart()
    {
        // Reloads by name, restarting the current level from scratch.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
