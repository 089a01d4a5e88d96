using UnityEngine;
using UnityEngine.SceneManagement;

//Allows the buttons to restart the game
public class restart : MonoBehaviour
{
    // Load the game scene once it recieves the button trigger
    public void restartGame()
    {
        // Always loads build index 1, regardless of the current scene.
        SceneManager.LoadScene(1); 
    }
}
