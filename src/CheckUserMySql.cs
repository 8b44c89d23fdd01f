using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CheckUserMySql : MonoBehaviour
{
    public Text Info;
    public InputField pole;
    private string secretKey = "YOUR_SECRET_KEY";
    public string CheckScoreURL = "http://203.0.113.10/scripts/retriev.php?user=";
    public string addScoreURL = "http://203.0.113.10/scripts/CreateNewUser.php?user=";
    /// <summary>
    /// Wywołanie sprawdzania
    /// </summary>
    public void Go()
    {
        // Only the existence check starts here; PostScores runs only from GetScores.
        StartCoroutine(GetScores());
    }

    /// <summary>
    /// Tworzenie nowego użytkownika
    /// </summary>
    IEnumerator PostScores()
    {
        string hash = secretKey;
        // The name is URL-escaped, and the key is sent unchanged as the hash parameter.
        string post_url = addScoreURL + WWW.EscapeURL(pole.text) + "&hash=" + hash;

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("There was an error posting the high score: " + hs_post.error);
        }

        // This runs whether or not the post failed, so the name is stored locally either way.
        PlayerPrefs.SetString("user",pole.text);
        Application.LoadLevel("MenuPre");
    }

    /// <summary>
    /// Sprawdzani czy użytkownik istnieje w bazie danych
    /// </summary>
    IEnumerator GetScores()
    {
        WWW hs_get = new WWW(CheckScoreURL + WWW.EscapeURL(pole.text));
        yield return hs_get;

        if (hs_get.error != null)
        {
            StartCoroutine(ShowError());
        }
        // A reply equal to the typed name means the name is taken; only an empty reply with no
        // error creates the user.
        if(hs_get.text == pole.text)
        {
            StartCoroutine(ShowError());
        }
        else if(hs_get.text == string.Empty && hs_get.error == null)
        {
            StartCoroutine(PostScores());
        }
    }
    IEnumerator ShowError()
    {
        // The message clears itself after two seconds.
        Info.text = "Username already taken or you are offline!";
        yield return new WaitForSeconds(2.0f);
        Info.text = string.Empty;
    }
}
