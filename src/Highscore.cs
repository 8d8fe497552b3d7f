/*
 * Button handler whose StartLevel loads the scene named in the inspector.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class Highscore : MonoBehaviour {
    // Startscreenanzeige
    public string sceneName;

    
    public void StartLevel() {
        SceneManager.LoadScene(sceneName);
    }
}
