using UnityEngine;
using UnityEngine.SceneManagement;

// This scripts loads the game play screen
public class LoadGame : MonoBehaviour
{
    public void PlayGame()
    {
        // Loads the scene after the current one in build order.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
