/*
 * Runs a round's lifecycle and score display through static state that other scripts read. Start
 * caches inspector objects in statics, loads the highscores, sets the music and ends with
 * RestartFunc, which clears leftover objects and shows the start screen. Gamestart hides that
 * screen, clears the GameOver and Restart flags, spawns the player and starts both spawners.
 * GameOverFunc, called on the player's hit, stops the spawners and calls RestartFunc three seconds
 * later. addlineScore and addfruitScore update the counter and need Start to have set CounterText
 * and instance.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameMaster : MonoBehaviour {
    public int FrameRate;
    //Globale Statische values

    public static bool GameOver = true;
    public static bool Restart = true;

// Startscreenanzeige
public GameObject startscreen; //aktivate in Editor
    public GameObject backButton;
    public GameObject startPlayButton;
    public static GameObject Startscreen;
    public static GameObject BackButton;
    public static GameObject StartPlayButton;



    public AudioSource backgroundmusik;
    public static AudioSource Backgroundmusik;
    //Player
    public GameObject player; //aktivate in Editor
    public static GameObject Player;
    public static Vector2 PlayerSpwanPos;

    //NiciBlue
    public GameObject flasherScene;// Zum abspielen der Animation GameOverFlasher
    static Animator flasher;

    // Scoreboard.
    public static int mainScore;
    static int textfieldScore;
    public static int fruitScore;
    public int score; //wird nicht genutzt ???
    public float PlayerVectorYGravity;
    public float jumpForce;
    public static float PlayerGravity;
    public static float PlayerJumpForce;
    public static int highScore;
    public static int fruitHighscore;

    public Text counterText; //aktivate in Editor
    public static Text CounterText;

    float textTime;
    public static float GameOverTime;

    public static bool fruitCollision = false;

    public static GameMaster instance;

    public static float GameTime;

    public static int interstitialAdCounter=0;





    // Use this for initialization GAMESCREEN
    void Start () {

        // This replaces the 25 fps rate that Mainmenu sets.
        Application.targetFrameRate = 60;
        CounterText = counterText;
        // GameObject für Startscreent
        Startscreen = startscreen;
        BackButton = backButton;
        StartPlayButton = startPlayButton;
        // Player
        Player = player;

        instance = this;

        // Backgroundanimation anhlten
        MoveBackground.anim.SetBool("GameOver", true);
        // RestartFunc, at the end of Start, sets both animators' GameOver back to false.
        MoveBackground.anim.speed = 1f;
        MoveBackgroundMitte.anim.SetBool("GameOver", true);
        MoveBackgroundMitte.anim.speed = 1f;

        // Highscore laden
        highScore = Mainmenu.LoadData(Mainmenu.HighscoreFile);
        // LoadData returns 0 for a key that was never saved.
        fruitHighscore = Mainmenu.LoadData(Mainmenu.FruithighscoreFile);
        // Flash-Animation setzen

            flasher = flasherScene.GetComponent<Animator>();
       
        // Scores setzen
        mainScore = 0;
        fruitScore = 0;
        textfieldScore = 0;
        counterText.text = "0";
        counterText.color = Color.white;

        // Variablen werden in andere Scripts gesetzt
        // Gravity von Player setzen
        PlayerGravity = PlayerVectorYGravity;
        // PlayerControler uses PlayerJumpForce as the upward velocity while input is held.
        PlayerJumpForce = jumpForce;
        // Position Scoreboard
        counterText.transform.position = new Vector2(0, 3);
        // Position zum Player spwanen wird gesetzt
        PlayerSpwanPos = new Vector2(transform.position.x,transform.position.y);

        print("Sound = " + Sound.soundOn);

        // Backgroundmusik setzen
        Backgroundmusik = backgroundmusik;
            Backgroundmusik = GetComponent<AudioSource>();


            // The music follows soundOn as it stands when this Start runs; the Sound toggle
            // doesn't touch Backgroundmusik.
            if (Sound.soundOn == true) {
                print("Spiele Sound = " + Sound.soundOn);
        Backgroundmusik.Play();
            }
            else {
        Backgroundmusik.Stop();
            }



        // Setup ends in the between-rounds state: the start screen is visible and no player or
        // leftovers remain.
        RestartFunc();

    }

    //  Scorezähler wenn Player Linie passiert
    static public void addlineScore() {
        mainScore++;
        textfieldScore = mainScore;
        CounterText.text = mainScore.ToString();
        // Lifts the text slightly; Textfieldposition, invoked 0.15 s later, moves it back to y 3
        // and resets the color, giving a short bump per point.
        CounterText.transform.position = new Vector2(0, 3.04f);
        // The Invoke goes through instance, so Start must have run; the method is named by a
        // string, so renaming Textfieldposition breaks this call.
        instance.Invoke("Textfieldposition",0.15f);

    }

    public void Textfieldposition() {
        CounterText.color = Color.white;
        CounterText.transform.position = new Vector2(0, 3);
    }


    //  Scorezähler wenn Player Bonbon einsammelt
    static public void addfruitScore(int points) {
        // Example: mainScore 7 with points 3 gives 10, and fruitScore counts one more bonbon.
        mainScore = mainScore + points;
        fruitScore++;
        // Yellow marks a bonbon point until Textfieldposition turns the text white again.
        CounterText.color= Color.yellow;
        textfieldScore = mainScore;
        CounterText.text = mainScore.ToString();
        CounterText.transform.position = new Vector2(0, 3.04f);
        instance.Invoke("Textfieldposition",0.15f);
    }



    // Game wird gestartet wenn startbutton gedrückt wird
    public static void Gamestart() {

        print("Fitstsart = " + Mainmenu.FirstPlay);
        // Clearing FirstPlay lets RestartFunc show an interstitial after later rounds.
        Mainmenu.FirstPlay = false;

        Backgroundmusik.volume = 0.35f;

        Startscreen.SetActive(false);
        StartPlayButton.SetActive(false);
        BackButton.SetActive(false);

        GameOver = false;
        Restart = false;

        // Player wird erstellt
        Instantiate(Player, PlayerSpwanPos, Quaternion.identity);

        //scores zurücksetzen
        mainScore = 0;
        fruitScore = 0;
        textfieldScore = 0;
        CounterText.text = mainScore.ToString();

        //Druck erzeugen aktivieren als unkkerbare Methoden
        BonbonSpwan.BonbonController(true);
        SpawnController.EnemyController(true);
        
        // Uses the same 3 s as the delay in SpawnController.EnemyController before the first
        // enemy.
        GameTime = Time.time + 3;

        // Showbanner 
            AdManger.bannerView.Show();

        
            // A new interstitial is requested only when the counter is 0, that is, on the first
            // start after a reset. Trace: at 0 it loads and the counter becomes 1; four more
            // starts bring it to 5; at the next RestartFunc, 5 > 4 shows the ad and resets it to
            // 0, so the following start loads a fresh one.
            if (interstitialAdCounter < 1) {

            print("Download Video und VOllbild Werbung");
            AdManger.InterstitialLoadAds();
            }

            interstitialAdCounter++;

            print("interstitialAdCounter = " + interstitialAdCounter);
    }




    public static void GameOverFunc() {
        GameOver = true;
        // Turning ResetGame off and hit on plays the flash animation; RestartFunc reverses both.
        flasher.SetBool("ResetGame", false);
        flasher.SetBool("hit", true);
        // Cancelling also drops SpawnController's pending self-scheduled spawn, so no enemy
        // appears during the 3 s pause.
        BonbonSpwan.BonbonController(false);
        SpawnController.EnemyController(false);
        CounterText.text = "Your score is " + mainScore;
        // The final score stays visible for 3 s before RestartFunc brings back the start screen.
        instance.Invoke("RestartFunc", 3);
    }

    public void RestartFunc() {

        // Restart being true blocks player input in PlayerControler until Gamestart clears it.
        Restart = true;

        // Removes the round's player and every remaining bonbon and enemy, found by tag.
        Destroy(GameObject.FindWithTag("Player"));
        DestroyRestart("Bonbon1");
        DestroyRestart("Bonbon2");
        DestroyRestart("Bonbon3");
        DestroyRestart("Enemy");

        
        Startscreen.SetActive(true);
        StartPlayButton.SetActive(true);
        BackButton.SetActive(true);

        flasher.SetBool("hit", false);
        flasher.SetBool("ResetGame", true);

        // Backgroundanimation anhlten
        MoveBackground.anim.SetBool("GameOver", false);
        // Resets the speed that PlayerControler raised to 1.5 on spawn and set to 0 on a hit.
        MoveBackground.anim.speed = 1f;
        MoveBackgroundMitte.anim.SetBool("GameOver", false);
        MoveBackgroundMitte.anim.speed = 1f;

            // Requires a finished first round, a loaded ad and more than four starts since the
            // last ad; this check also runs from Start, where FirstPlay may still be true.
            if (Mainmenu.FirstPlay == false && AdManger.interstitial.IsLoaded() && interstitialAdCounter > 4) {

            // The music is muted while the interstitial covers the screen; Gamestart sets the
            // volume back to 0.35.
            Backgroundmusik.volume = 0;
            AdManger.bannerView.Hide();
            AdManger.interstitial.Show();
            print("Blende Vollbild-interstitial Werbung ein!!!");
            interstitialAdCounter = 0;
            print("Werbung angezeigt => interstitialAdCounter = " + interstitialAdCounter);
        } 

    }
    public void DestroyRestart(string Object) {
        // FindGameObjectsWithTag returns only active objects; an empty result destroys nothing.
        GameObject[] objects = GameObject.FindGameObjectsWithTag(Object);
        foreach (GameObject target in objects) {
            Destroy(target);
        }
    }
}
