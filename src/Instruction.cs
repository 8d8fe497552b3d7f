/*
 * Button handler; StartLevel switches to the scene set in sceneName.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class Instruction : MonoBehaviour {

    // Startscreenanzeige
    public string sceneName;



    public void StartLevel() {
        SceneManager.LoadScene(sceneName);
    }


}
