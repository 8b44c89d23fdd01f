/*
 * Shows the saved Coins value once at Start; a missing key shows 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinControlManagerMenu : MonoBehaviour 
{
    public Text Coins;
   
    void Start () 
    {
        Coins.text = PlayerPrefs.GetInt("Coins").ToString();
    }
   
    void Update () 
    {
    }
}
