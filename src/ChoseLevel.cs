/*
 * Level select screen. On start it tints each label green when its saved unlock flag is 1. The
 * handlers load a level's get-ready scene only when the previous level's flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoseLevel : MonoBehaviour {
    public Text Level;
    public Text Level2;
    public Text Level3;

    void Start()
    {
        if (PlayerPrefs.GetInt("Unlocked3") == 1)
        {
            Level3.color = new Color32(0, 158, 0, 255);
        }
        if (PlayerPrefs.GetInt("Unlocked2") == 1)
        {
            Level2.color = new Color32(0, 158, 0, 255);
        }
        if (PlayerPrefs.GetInt("Unlocked") == 1)
        {
            Level.color = new Color32(0, 158, 0, 255);
        }
      
    }
    public void back()
    {
        Application.LoadLevel("MenuPre");
    }
    /// <summary>
    /// Level 1 has no unlock check.
    /// </summary>
    public void lvl1()
    {
            Application.LoadLevel("getready");
    }
    /// <summary>
    /// Level 2 uses the "Unlocked" flag, which also tints the Level label, so each label marks the
    /// level after the flag it reads.
    /// </summary>
    public void lvl2()
    {
        if (PlayerPrefs.GetInt("Unlocked") == 1)
        {
            Application.LoadLevel("getready2");
        }
    }
    public void lvl3()
    {
        if (PlayerPrefs.GetInt("Unlocked2") == 1)
        {
            Application.LoadLevel("getready3");
        }
    }
    public void lvl4()
    {
        if (PlayerPrefs.GetInt("Unlocked3") == 1)
        {
            Application.LoadLevel("getready4");
        }
    }
}
