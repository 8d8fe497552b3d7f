/*
 * Controls the player: while a round runs, holding the primary mouse button or a touch sets an
 * upward velocity each frame, and the first trigger contact with an enemy or the ground ends the
 * round. That contact stops the backgrounds, knocks the player right, resets spawn difficulty,
 * saves any new records to PlayerPrefs and only then calls GameMaster.GameOverFunc.
 */
using UnityEngine.UI;
using UnityEngine;

public class PlayerControler : MonoBehaviour {

    Rigidbody2D rb2d;
    Animator anim;

    AudioSource HitSound;

    public double RandomAdd;


    

   
    // Use this for initialization
    void Start () {
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        HitSound = GetComponent<AudioSource>();

        RandomAdd = Random.Range(0, 10);

        // The backgrounds scroll faster once a player exists; RestartFunc returns them to 1.
        MoveBackground.anim.speed = 1.5f;
        MoveBackgroundMitte.anim.speed = 1.5f;
    }

    // Update is called once per frame
    void Update() {

        // GetMouseButton is true on every frame the button is held, so the velocity is set rather
        // than added: the rise speed stays PlayerJumpForce while held, and on release the vertical
        // motion is left to the physics engine.
        if (Input.GetMouseButton(0) && GameMaster.Restart == false && GameMaster.GameOver == false) {
            anim.SetBool("moving", true);
            
            rb2d.velocity = new Vector2(0, GameMaster.PlayerJumpForce);

        } else {
            anim.SetBool("moving", false);
        }
    }

    // Wenn Spieler mit einem Feind kollerdiert wird der Player gestoppt
    // und die Animation zum zerplatzen abgespielt
    private void OnTriggerEnter2D(Collider2D col) {
        // && binds tighter than ||, so each tag test is paired with GameOver being false;
        // GameOverFunc sets GameOver, so only the first hit runs this block.
        if (GameMaster.GameOver == false && col.gameObject.CompareTag("Enemy") || GameMaster.GameOver == false && col.gameObject.CompareTag("ground")) {
            MoveBackground.anim.speed = 0;
            MoveBackgroundMitte.anim.speed = 0;
            GameMaster.GameOverTime = Time.time + 3;
            if (Sound.soundOn == true) {
                HitSound.Play();
            }
            // Stops vertical motion and pushes the player right at 3.75 while the hit animation
            // plays.
            rb2d.velocity = new Vector2(3.75f, 0);
            anim.SetBool("Hittet", true);
            // Restores the base spawn intervals and speed bonus so the next round starts at the
            // initial difficulty.
            SpawnController.Enemy1spwanchange = SpawnController.Enemy1SpwanTimesaver;
            SpawnController.Enemy2spwanchange = SpawnController.Enemy2SpwanTimesaver;
            SpawnController.Enemyspeedplus = 0;

            // The record is saved only when it is beaten; SaveData only sets the key, so Save
            // writes it out now.
            if (GameMaster.mainScore > GameMaster.highScore) {
                print("Saving Score = " + GameMaster.mainScore);
                Mainmenu.SaveData(GameMaster.mainScore, Mainmenu.HighscoreFile);
                GameMaster.highScore = GameMaster.mainScore;
                PlayerPrefs.Save();
            }
            print("PlayerPref Score = " + PlayerPrefs.GetInt(Mainmenu.HighscoreFile));

            if (GameMaster.fruitScore > GameMaster.fruitHighscore) {
                Mainmenu.SaveData(GameMaster.fruitScore, Mainmenu.FruithighscoreFile);
                GameMaster.fruitHighscore = GameMaster.fruitScore;
                print("Saving FruitHighscore = " + GameMaster.fruitScore);
                PlayerPrefs.Save();
            }

            // Called last, after the records are stored.
            GameMaster.GameOverFunc();
        }

    }
}
