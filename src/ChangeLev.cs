/*
 * On start, loads the menu if a user name is saved, and otherwise loads the user-creation scene.
 */
using UnityEngine;

public class ChangeLev : MonoBehaviour {
    void Start()
    {
        if(PlayerPrefs.HasKey("user"))
        {
            Application.LoadLevel("MenuPre");
        }
        else if (!PlayerPrefs.HasKey("user"))
        {
            Application.LoadLevel("makinguser");
        }
    }
   // Update is called once per frame
	void Update () {
	    
	}
}
