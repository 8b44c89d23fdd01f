/*
 * Posts the player's score to the Facebook feed and sends app invites for a Unity game. Awake
 * starts the SDK. Share and Invite act at once when logged in; otherwise they log in first, and
 * the matching callback finishes the same action if login succeeds. Game time pauses while the SDK
 * hides the game.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook;
using Facebook.MiniJSON;

public class FBHolder : MonoBehaviour {
	// Use this for initialization
	void Awake() {
		// SetInit runs when init finishes; OnHideUnity runs when the SDK hides or shows the game.
		FB.Init(SetInit, OnHideUnity);
	}
	
	void SetInit() {
		Debug.Log("FB Init done.");
		
		if (FB.IsLoggedIn) {
			Debug.Log("FB Logged IN.");
		} else {
		
		}
	}
	
	void OnHideUnity(bool isGameShown) {
		if (!isGameShown) {
			// A timescale of 0 freezes time-scaled updates while hidden, and 1 restores them.
			Time.timeScale = 0;
		} else {

			Time.timeScale = 1;
		
		}
	}
	
	void FBLogin() {
		FB.Login("email", AuthCallBack);
		
	}
	/// <summary>
	/// Routes to AuthCallBack2, so an invite rather than a feed post follows login.
	/// </summary>
	void FBLoginInv() {
		FB.Login("email", AuthCallBack2);
		
	}

	void AuthCallBack(FBResult result) {
		// Checks FB.IsLoggedIn, not the result, so a cancelled login posts nothing.
		if (FB.IsLoggedIn) {
			Debug.Log ("FB Login worked.");
			DealWithFb (true);
		} else {
			DealWithFb (false);
			Debug.Log ("FB Login failed");
		}
	}
	void AuthCallBack2(FBResult result) {
		if (FB.IsLoggedIn) {
			Debug.Log ("FB Login worked.");
			DealWithFb2 (true);
		} else {
			DealWithFb2 (false);
			Debug.Log ("FB Login failed");
		}
	}

	void DealWithFb(bool isLoggedIn)
	{
		if (isLoggedIn) {
			// The score is read from Counter.enemyscore when the post is made.
			FB.Feed(
				linkCaption: "Can you beat me ? Download app and try!",
				linkName: "Score: "+Counter.enemyscore.ToString(),
				link: "http://shooter.example",
				picture: "http://203.0.113.10/images/banner.png",		
				linkDescription:PlayerPrefs.GetString("user")
				);
			
		} else {

		}
	}
	void DealWithFb2(bool isLoggedIn)
	{
		if (isLoggedIn) {
			FB.AppRequest("Play and try to beat top5 scores!", null, null, null, null, "", "Chubby Shooter Game", null);
			
			
		} else {
			
		}
	}
	
	public void Share() {
		if (FB.IsLoggedIn) {
			FB.Feed(
				linkCaption: "Can you beat me ? Download app and try!",
				linkName: "Score: "+Counter.enemyscore.ToString(),
				link: "http://shooter.example",
				picture: "http://203.0.113.10/images/banner.png",		
				linkDescription:PlayerPrefs.GetString("user"));
			
			
		} else {
			FBLogin ();
		}
	}
	
	public void Invite () {
		if (FB.IsLoggedIn) {
			
			FB.AppRequest("Play and try to beat top5 scores!",null, null, null, null, "", "Chubby Shooter Game", null);
		} else {
          FBLoginInv ();
		}
	}
}
