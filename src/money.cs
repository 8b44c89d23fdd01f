using UnityEngine;

public class money : MonoBehaviour {

	/// <summary>
	/// Sets the saved coin total to 5000 and drops the old value.
	/// </summary>
	public void Money(){

		PlayerPrefs.SetInt ("Coins", 5000);

	}
	/// <summary>
	/// Adds 100 grenades straight to the shared counter.
	/// </summary>
	public void Granades(){
				AmmoManager.granaty += 100;

		}
	// Update is called once per frame
	void Update () {
	
	}
}
