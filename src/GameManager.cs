using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public float levelRestartDelay = 3f;
    public PlayerMt mt;

    public void EndGame()
    {
        // Disabling the component stops Update and FixedUpdate, so input and forward force cease,
        // but collision callbacks still fire.
        mt.enabled = false;
        // The string must match the method name exactly, since Invoke looks the method up by name;
        // renaming RestartLevel silently stops the restart.
        Invoke("RestartLevel", levelRestartDelay);
    }

    private void RestartLevel()
    {
    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
