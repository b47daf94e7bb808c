/*
 * Handles the main-menu buttons: play goes to the loading scene, more games asks AdsManager for
 * ads, exit loads the ads scene, and rate opens a store page.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour
{

    public string bundleIdentifier;
    private string nextLevelName = "loading";

    #region Buttons

    public void OnPlayBtn()
    {
        Application.LoadLevel(nextLevelName);
    }

	public void OnMoreBtn()
	{
		AdsManager.Instance.ShowAds (Location.MoreGames);
	}

    public void OnRateBtn()
    {
		// Opens the store listing for bundleIdentifier, or only logs a message when it is empty.
		if ((bundleIdentifier != string.Empty) && (!bundleIdentifier.Equals(string.Empty)))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=" + bundleIdentifier);
		}
		else 
		{
			Debug.Log("Google Play Game Link not defined");
		}
    }

    public void OnExitBtn()
    {
		Application.LoadLevel ("ads");
    }

    #endregion
}
