/*
 * Weapon select screen driven by three touch buttons. The first stores the standard gun in
 * Move.rewolwer, and the second stores the new gun only when HaveGun is 1. Each of these then
 * loads level select, and the third returns to the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using NControl;
public class ChoseWeapon : MonoBehaviour
{

    public Text Gun;
    public CNButton Guzior;
    public CNButton Guzior2;
    public CNButton Guzior3;
    void Start()
    {
        Guzior.FingerTouchedEvent += Standard;
        Guzior2.FingerTouchedEvent += New;
        Guzior3.FingerTouchedEvent += controller => Application.LoadLevel("MenuPre");

        if (PlayerPrefs.GetInt("HaveGun") == 1)
        {
            Gun.color = new Color32(0, 158, 0, 255);
        }
    }
    private void Standard(CNAbstractController obj)
    {
        Move.rewolwer = 0;
        Application.LoadLevel("Choselev");
    }
    private void New(CNAbstractController obj)
    {
        if (PlayerPrefs.GetInt("HaveGun") == 1)
        {
            Move.rewolwer = 1;
            Application.LoadLevel("Choselev");
        }
    }
 
}
