/*
 * Activates Play Games with debug logging on awake, then on start requests sign-in if the local
 * user isn't authenticated, ignoring the result.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;

public class MenuConnection : MonoBehaviour {
	public Text tekst;

	void Awake () {
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
	}
	// Use this for initialization
	void Start ()
	{

		if (!PlayGamesPlatform.Instance.localUser.authenticated)
		{
			Social.localUser.Authenticate(delegate (bool success)
			{
			});
		}
	}
}
