/*
 * While signed in to Google Play Games, reports ten achievements at 100 percent once their
 * counter, score or coin thresholds are met. Each done flag is set in the report callback, not
 * when the report is sent. The same achievement is therefore reported again every frame until its
 * callback arrives. The flags belong to this instance and start false each time.
 */
using UnityEngine;

public class OnPlayChecker : MonoBehaviour {
	bool done;
	bool done2;
	bool done3;
	bool done4;
	bool done5;
	bool done6;
	bool done7;
	bool done8;
	bool done9;
	bool done10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing is checked while signed out, and thresholds reached meanwhile are reported after
		// sign-in.
		if(GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated){
			if(!done){
				if(Counter.piesel >= 1){
					// The callback sets the flag whatever success is, so a failed report is not
					// retried by this instance.
					Social.ReportProgress("ACHIEVEMENT_ID_1",100,(bool success) =>{
						done = true;
					});
				};
			};

			if(!done2){
				if(Counter.enemyscore >= 500){
					Social.ReportProgress("ACHIEVEMENT_ID_2",100,(bool success) =>{
						done2 = true;
						
					});
				};
			};

			if(!done3){
				if(Counter.enemyscore >= 2000){
					Social.ReportProgress("ACHIEVEMENT_ID_3",100,(bool success) =>{
						done3 = true;
					});
				};
			};
			if(!done4){
				if(Counter.enemyscore >= 5000){
					Social.ReportProgress("ACHIEVEMENT_ID_4",100,(bool success) =>{
						done4 = true;
						
					});
				};
			};

			if(!done5){
				if(CoinCOntrols.CoinNum >= 100){
					Social.ReportProgress("ACHIEVEMENT_ID_5",100,(bool success) =>{
						done5 = true;
						
					});
				};
			};

			if(!done6){
				if(CoinCOntrols.CoinNum >= 500){
					Social.ReportProgress("ACHIEVEMENT_ID_6",100,(bool success) =>{
						done6 = true;
					});
				};
			};
			if(!done7){
				if(CoinCOntrols.CoinNum >= 1000){
					Social.ReportProgress("ACHIEVEMENT_ID_7",100,(bool success) =>{
						done7 = true;
						
					});
				};
			};

			if(!done8){
				if(CoinCOntrols.CoinNum >= 5000){
					Social.ReportProgress("ACHIEVEMENT_ID_8",100,(bool success) =>{
						done8 = true;
						
					});
				};
			};

			if(!done9){
				if(Counter.enemyscore >= 10000){
					Social.ReportProgress("ACHIEVEMENT_ID_9",100,(bool success) =>{
						done9 = true;
						
					});
				};
			};

			if(!done10){
				if(Counter.enemyscore >= 20000){
					Social.ReportProgress("ACHIEVEMENT_ID_10",100,(bool success) =>{
						done10 = true;
						
					});
				};
			};
		};
	}
}
