/*
 * Shows the shared CoinNum total, which is zeroed at Start and redrawn every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinCOntrols : MonoBehaviour 
{
    public Text Coins;
    public static int CoinNum;

    void Start () 
    {
        CoinNum = 0;
    }
    
    void Update () 
    { 
        Coins.text = CoinNum.ToString();
    }
}
