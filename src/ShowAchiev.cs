using UnityEngine;

public class ShowAchiev : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Opens the platform achievements screen, meant to be wired to a UI button.
	/// </summary>
	public void On(){
		Social.ShowAchievementsUI();
	}
}
