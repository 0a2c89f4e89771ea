using UnityEngine;
using GooglePlayGames;
using UnityEngine.SceneManagement;

public class GOButtons : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The cast needs Social.Active to be a PlayGamesPlatform; otherwise it throws
    /// InvalidCastException.
    /// </summary>
    public void LoadLeaderBoards()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
    }

    public void MainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void ExitGame()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
}
