/*
 * Opens one web address when OpenURL is called, chosen by four flags; with none set, nothing
 * opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class URL_Playstore : MonoBehaviour
{

    public bool HookiURL;
    public bool QuizURL;
    public bool EYOURL;
    public bool WELNOREXApps;

    public void OpenURL()
    {
        // Because of the else-if chain, a later flag only takes effect when every earlier one is
        // false.
        if (HookiURL)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.Brasafen.Hooki");

        }
        else if (QuizURL)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.PriveVik.Quiz&hl=de");
        }
        else if (EYOURL)
        {
            Application.OpenURL("http://unity3d.com/");
        }
        else if (WELNOREXApps)
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=BriviLix+Entertainment");
        }

    }
}
