/*
 * Moves to the next scene by build index, or starts a new game or quits, both of which zero
 * ScoreManager first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{

    public void loadNextScene()
    {
        int currentSceneIndex = SceneManager.GetActiveScene().buildIndex;

        SceneManager.LoadScene(currentSceneIndex + 1);
    }

    public void startNewGame()
    {
        ScoreManager.scoreReset();
        // New games start at build index 1, skipping scene 0.
        SceneManager.LoadScene(1);
    }

    public void quitGame()
    {
        ScoreManager.scoreReset();
        Application.Quit();
    }

}
