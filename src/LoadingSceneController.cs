/*
 * Shows loading-screen ads, then loads gameLevelName after waitForAds seconds unless WaitAds(true)
 * cancels the pending load; WaitAds(false) loads at once.
 */
using UnityEngine;

public class LoadingSceneController : MonoBehaviour {
	public string gameLevelName;
	public float waitForAds = 5.0f;

	void Start()
	{
		if (AdsManager.Instance)
		{
			AdsManager.Instance.ShowAds (Location.Loading);
		}

		Invoke ("LoadGame", waitForAds);
	}

	void LoadGame()
	{
		Application.LoadLevel (gameLevelName);
	}

	public void WaitAds(bool wait)
	{
		if (wait)
		{
			CancelInvoke ("LoadGame");
		}
		else
		{
			LoadGame ();
		}
	}
}
