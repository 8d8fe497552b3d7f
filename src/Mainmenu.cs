/*
 * Keeps the two record values in PlayerPrefs under HighscoreFile and FruithighscoreFile. Start
 * makes sure both keys exist, writing 0 and saving when one is missing. SaveData only sets a key,
 * so callers call PlayerPrefs.Save to write it out. FirstPlay stays true until
 * GameMaster.Gamestart runs, and RestartFunc shows no interstitial before that.
 */
using UnityEngine;

public class Mainmenu : MonoBehaviour {

    //Highscore speichern

    public static string HighscoreFile = "Highscore";
    public static string FruithighscoreFile = "Fruithighscore";
    
    public static int saveHighscore;
    public static int saveFruithighscore;

    //First Start tutnotial
    public static bool FirstPlay = true;


    // Use this for initialization
    void Start () {

        // GameMaster raises this to 60 in the game scene.
        Application.targetFrameRate = 25;
       

        if (PlayerPrefs.HasKey(HighscoreFile))
        {
            // load
            Debug.Log("we have Highscore, loading..");
            saveHighscore = LoadData(HighscoreFile);
            Debug.Log("Highscore:" + saveHighscore);
        }
        else
        {
            // if not have data , create a new one
            Debug.Log("we dont have Highscore, adding 0 and saving.");
            saveHighscore = 0;
            SaveData(saveHighscore,HighscoreFile);
            PlayerPrefs.Save();
        }


        if (PlayerPrefs.HasKey(FruithighscoreFile))
        {
            // load
            Debug.Log("we have FruitHighscore, loading..");
            saveFruithighscore = LoadData(FruithighscoreFile);
            Debug.Log("FruitHighscore:" + saveFruithighscore);
        }
        else
        {
            // if not have data , create a new one
            Debug.Log("we dont have FruitHighscores, adding 0 and saving.");
            saveFruithighscore = 0;
            SaveData(saveFruithighscore,FruithighscoreFile);
            PlayerPrefs.Save();
        }

    }

    public static void SaveData(int scores, string File)
    {
        print("Save scores = "+scores + " und File = "+File);

        PlayerPrefs.SetInt(File, scores);
        
        
    }

    public static int LoadData(string File)
    {
        // Returns the default 0 when the key is absent.
        int highscors = PlayerPrefs.GetInt(File, 0);
        print("load from Mainmenu");
        return highscors;
    }


}
