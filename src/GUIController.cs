/*
 * Switches the game's UI panels between the playing, paused and end-of-game states, driven by
 * GameController.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIController : MonoBehaviour
{
    public GameObject inGameGUI;
    public GameObject pauseGUI;
    public GameObject gameOverGUI;
    public GameObject messages;
    public GameObject restartBtn;

    public void Pause(bool pause)
    {
        // Exactly one of the in-game and pause panels is active, whatever the value of pause.
        inGameGUI.SetActive(!pause);
        pauseGUI.SetActive(pause);
    }

    public void PlayerWin()
    {
        messages.GetComponent<Text>().text = "MISSION COMPLETE !";
        messages.SetActive(true);
        gameOverGUI.SetActive(true);
        // A win hides the restart button and a loss shows it.
        restartBtn.SetActive(false);
        inGameGUI.SetActive(false);
    }

    public void PlayerLose()
    {
        messages.GetComponent<Text>().text = "YOU DIE !";
        messages.SetActive(true);
        gameOverGUI.SetActive(true);
        restartBtn.SetActive(true);
        inGameGUI.SetActive(false);
    }
}
