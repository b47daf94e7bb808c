/*
 * Pressing Escape loads the scene named levelName unless AdsManager reports more-games mode.
 */
using UnityEngine;

public class ExitByEscBtn : MonoBehaviour {
	public string levelName = "ads";

	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(!AdsManager.Instance.isMoreGames)
			{
				Application.LoadLevel(levelName);
			}
		}
	}
		
}
