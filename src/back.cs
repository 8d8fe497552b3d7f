/*
 * Button handler; StartLevel loads the scene whose name sceneName holds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class back : MonoBehaviour {

    // Startscreenanzeige
    public string sceneName;

    public void StartLevel() {
        SceneManager.LoadScene(sceneName);
    }
  
    }
