/*
 * Ensures an "Unlocked" preference exists on start and offers public methods that each switch to a
 * named scene.
 */
using UnityEngine;
using NControl;

public class TouchMenu : MonoBehaviour {

	public static int Level;
	public CNButton Guzior;
	public CNButton Guzior2;
	public CNButton Guzior3;



	void Start () {

				// The key check keeps an already saved value from being reset to 0 on each start.
				if (!PlayerPrefs.HasKey ("Unlocked")) {
						PlayerPrefs.SetInt ("Unlocked", 0);
				}
	}

	public void OpenShop()
		{
		Application.LoadLevel ("shop");
		}
	public void highscr()
		{
		Application.LoadLevel ("highscr");
		}
	public void Choselev()
		{
		Application.LoadLevel ("choselev");
		}

}
