/*
 * Runs a level's pause and win/lose flow. Escape toggles pause through SetPause. The first of
 * PlayerDie or the enemy count reaching zero ends the game, shows the matching panel through the
 * sibling GUIController, and freezes time a second later. isGameOver then blocks further pausing
 * and a second ending.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour
{
    private bool isPause;
    private GUIController guiCtrl;
    private bool isGameOver;
    private int enemiesCount;

    private string loadingLevelName = "loading";
    private string menuLevelName = "menu";

    #region MonoBehaviour Callbacks

    // Use this for initialization
    void Start()
    {
        guiCtrl = GetComponent<GUIController>();
        // isPause starts false, so this shows the in-game panel and hides the pause panel.
        guiCtrl.Pause(isPause);
    }
	
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && !isGameOver)
        {
            SetPause();
        }
    }

    #endregion

    private void SetPause()
    {
        isPause = !isPause;
        guiCtrl.Pause(isPause);

        if (isPause)
        {
            // Pause game
            Time.timeScale = 0;
            AdsManager.Instance.ShowAds(Location.Pause);
        }
        else
        {
            // Play game
            Time.timeScale = 1;
        }
    }

    private void PlayerDie()
    {
        if (isGameOver)
        {
            return;
        }
        isGameOver = true;
        guiCtrl.PlayerLose();
        StartCoroutine("StopTime");
    }

    private IEnumerator StopTime()
    {
        // WaitForSeconds counts scaled time, so the delay elapses while timeScale is still 1.
        yield return new WaitForSeconds(1);
        Time.timeScale = 0;
    }

    private void SetEnemiesCount(int _enemiesCount)
    {
        enemiesCount = _enemiesCount;
    }

    private void EnemyDie()
    {
        enemiesCount--;
        // Only reaching exactly zero triggers a win; for example, a count of 3 needs three
        // EnemyDie calls.
        if (enemiesCount == 0 && !isGameOver)
        {
            isGameOver = true;
            guiCtrl.PlayerWin();
            StartCoroutine("StopTime");
        }
    }

    #region Buttons

    // Restart current level
    public void OnRestartBtn()
    {
        // Restore time, which pausing or game over leaves at 0.
        Time.timeScale = 1;
        Application.LoadLevel(loadingLevelName);
    }

    // Continue game
    public void OnContinueBtn()
    {
        SetPause();
    }

    // Back to menu game
    public void OnMenuBtn()
    {
        Time.timeScale = 1;
        Application.LoadLevel(menuLevelName);
    }

    #endregion

}
