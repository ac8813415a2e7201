using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Transform player; //making a variable to call the player object from the hierachy
    public Text scoreText; // making a variable to call the score object from the hierachy

    // Update is called once per frame
    void Update()
    {
        // Adds 202.6 so the start position shows near zero, e.g. z = -200 gives "3".
        scoreText.text = (player.position.z + 202.6).ToString("0"); // the text that will change depending on the player distance and converting it into string
    }
}
