/*
 * Loads scene level1 after a delay the first time StartGame runs, by having Invoke call Delaying
 * by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
                
public class Menu : MonoBehaviour
{
    private int flag = 1;
    //variables for delaying the loadscene
    public float time = 1.3f;
    public void StartGame()
    {
        if(flag == 1)
            {
                Invoke("Delaying", time);
                // After this, later calls load the next build-index scene at once.
                flag = 0;
            }
        else
            {
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
            }
    }
    public void Delaying()
    {
        SceneManager.LoadScene("level1");
    }
}
