/*
 * Keeps one ad manager alive across level loads, forwards each ad placement to AdNetwork, and
 * tells any loading scene to wait while an ad is on screen.
 */
using UnityEngine;

public class AdsManager : MonoBehaviour {
	public static AdsManager Instance;
	public bool isMoreGames;

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void ShowAds(Location location)
	{
		// Stays true until the ad closes.
		isMoreGames = location == Location.MoreGames;
		AdNetwork.Show (location.ToString ());
	}

	// The ad is on screen: a loading scene waits for it.
	void OnAdShown()
	{
		WaitAds (true);
	}

	void OnAdClosed()
	{
		isMoreGames = false;
		WaitAds (false);
	}

	void WaitAds(bool wait)
	{
		LoadingSceneController loading = FindObjectOfType<LoadingSceneController> ();
		if (loading)
		{
			loading.WaitAds (wait);
		}
	}
}
