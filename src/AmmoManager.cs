using UnityEngine;
using UnityEngine.UI;

public class AmmoManager : MonoBehaviour
{
    /// <summary>
    /// Text odpowiadający za wyswietlenie naboji
    /// </summary>
    public Text Ammo;

    /// <summary>
    /// Text odpowiadający za granaty
    /// </summary>
    public Text Granade;

    /// <summary>
    /// Ilość naboji
    /// </summary>
    public static int amunicja;
    
    /// <summary>
    /// Ilość granatów
    /// </summary>
    public static int granaty;

    /// <summary>
    /// Ustawienie Granatów i naboji
    /// </summary>
    void Start()
    {
        // Each scene start gives 50 base rounds plus any saved Ammo; both counts are static, so
        // other scripts change them directly.
        amunicja = 50 + PlayerPrefs.GetInt("Ammo");
        // With no saved Granade key this starts at 0.
        granaty = PlayerPrefs.GetInt("Granade");
    }

    /// <summary>
    /// Wyświetlenie naboji i granatów
    /// </summary>
    void Update()
    {
        // Rewritten every frame so pickups and shots show at once.
        Ammo.text = amunicja.ToString();
        Granade.text = granaty.ToString();
    }
}
