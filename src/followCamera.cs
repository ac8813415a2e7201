using UnityEngine;

public class followCamera : MonoBehaviour
{
    public Transform player; // variable to call the player
    public Vector3 offset; // variable to allow the camera to follow the offset

    /// <summary>
    /// Camera keeps a fixed offset, so it inherits every jolt of the player.
    /// </summary>
    void Update()
    {
        transform.position = player.position + offset; // making the camera following the player
    }
}
