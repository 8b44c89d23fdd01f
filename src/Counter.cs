/*
 * Holds the shared kill and score statics, zeroes both at Start and shows enemyscore every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Counter : MonoBehaviour 
{
    public Text Score;
    public static int piesel;
    public static int enemyscore;
   
    void Start () 
    {
        piesel = 0;
        enemyscore = 0;
    }
   
    void Update () 
    {
        Score.text = enemyscore.ToString();
    }
}
