/*
 * Loads scenes after Time seconds when LoadbyTime is set, or on demand through public methods
 * using an index, a name, or SceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Intro_loadSceneOnClick : MonoBehaviour
{

    public bool LoadbyTime;
    public float Time;
    public string SceneName;



    public void Start()
    {

        if (LoadbyTime)
        {
            print("ab jetzt " + Time + " Sekunden bis zum Laden der Scene");
           // Invoke looks up AutoLoadScene by its name string, so renaming that method silently
           // stops the timed load.
           Invoke("AutoLoadScene", Time);
        }

    }


    public void AutoLoadScene()
    {
        SceneManager.LoadScene(SceneName);

    }




    public void LoadByIndex(int sceneIndex)
    {
        SceneManager.LoadScene(sceneIndex);
    }

    public void LoadByString(string LevelName)
    {
        SceneManager.LoadScene(LevelName);
    }


    public void StartLevel()
    {
        SceneManager.LoadScene(SceneName);
    }

}
