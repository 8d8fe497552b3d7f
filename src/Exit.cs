/*
 * Button handler that logs the click and asks the application to quit.
 */
using UnityEngine;

public class Exit : MonoBehaviour {


    public void Quit() {
        Debug.Log("Button geklickt - Spiel beenden");
        Application.Quit();

    }
}
