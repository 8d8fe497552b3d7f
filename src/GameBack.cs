/*
 * Back button handler: it sets GameOver and Restart so the static state shows no round running,
 * destroys its own object, loads sceneName and hides the banner ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameBack : MonoBehaviour
{
    public string sceneName;

    public GameObject BackButton;

    public bool clicked = false;

    public void StartLevel()
    {
        GameMaster.GameOver = true;
        GameMaster.Restart = true;
        Destroy(gameObject);

        SceneManager.LoadScene(sceneName);

        // Werbung hide
        AdManger.bannerView.Hide();
    }

   

}
