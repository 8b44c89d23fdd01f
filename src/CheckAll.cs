/*
 * Reports achievements as fully complete when the scene starts, based on values saved in
 * PlayerPrefs. It does this only if the Play Games local user is already signed in; otherwise it
 * does nothing. Each report's callback ignores whether it succeeded.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class CheckAll : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		if (PlayGamesPlatform.Instance.localUser.authenticated){
			if(PlayerPrefs.HasKey("user")){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0, delegate (bool success)
				{
				});	
			}
			
			// The saved value must be greater than 1, so a stored 1 does not unlock this
			// achievement.
			if(PlayerPrefs.GetInt("Piesel") > 1){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0, delegate (bool success)
				{
				});	
			}
			
			if(PlayerPrefs.GetInt("Zombie") == 1){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0, delegate (bool success)
				{
				});	
			}
			
			if(PlayerPrefs.GetInt("Dorota") == 1){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0, delegate (bool success)
				{
				});	
			}
			
			// Each score threshold is checked on its own, so a saved score of 2500 reports both
			// the 500 and 2000 achievements. A missing Score key reads as 0, so none of them fire.
			if(PlayerPrefs.GetInt("Score") >= 500){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0, delegate (bool success)
				{
				});	
			}
			
			if(PlayerPrefs.GetInt("Score") >= 2000){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_6", 100.0, delegate (bool success)
				{
				});	
			}
			
			if(PlayerPrefs.GetInt("Score") >= 5000){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_7", 100.0, delegate (bool success)
				{
				});	
			}
			
			if(PlayerPrefs.GetInt("Score") >= 10000){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_8", 100.0, delegate (bool success)
				{
				});	
			}
			
			if(PlayerPrefs.GetInt("Score") >= 20000){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_9", 100.0, delegate (bool success)
				{
				});	
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
