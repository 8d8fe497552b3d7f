/*
 * Shows the stored highscore and fruit highscore as text when the scene starts, reading them
 * through Mainmenu.LoadData, which yields 0 for keys never saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighscoreScene : MonoBehaviour {
    public Text Highscore;
    public Text Fruitscore;

    int highscore;
    int fruithighscore;

    // Use this for initialization
    void Start () {
        highscore = Mainmenu.LoadData(Mainmenu.HighscoreFile);
        fruithighscore = Mainmenu.LoadData(Mainmenu.FruithighscoreFile);
        print("Loaded PlayerPref Score = " + highscore);
        print("Loaded PlayerPref FruitScore = " + fruithighscore);
        Highscore.text = "Highscore: " + highscore;
        Fruitscore.text = "Fruitscore: " + fruithighscore;
    }
	
	
}
