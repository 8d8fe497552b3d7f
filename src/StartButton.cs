/*
 * Button handler; klicked starts a round through GameMaster.Gamestart and logs the click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartButton : MonoBehaviour {

    public StartButton()
    {

    }


    public void klicked()
    {
        GameMaster.Gamestart();
        print("Buttob aktiviert");


    }
}
