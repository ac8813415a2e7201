using UnityEngine;
using UnityEngine.SceneManagement;

public class levelComplete : MonoBehaviour // this script loads the next level
{
    public void loadNextLevel()
    {
        // Assumes the next scene in build order exists; the last scene has no successor.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
