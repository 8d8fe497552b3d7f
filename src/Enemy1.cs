/*
 * Enemy that moves in a straight line: at Start it gets a constant leftward velocity, and its
 * trigger contacts either remove it at a Deleter or add one line point at a Scoreline while a
 * round runs.
 */
using UnityEngine;

public class Enemy1 : MonoBehaviour {

    public GameObject enemy1;


    public float speedmmin;
    public float speedmax;
    int speed;

    Rigidbody2D rb2d;
    Animator anim;

    Vector3 pos;

    // Use this for initialization
    void Start () {
        rb2d = GetComponent<Rigidbody2D>();
        // The speed is speedmax plus SpawnController's current bonus, read once here, so a later
        // bonus change leaves enemies already flying unchanged.
        rb2d.velocity = new Vector2(-(speedmax + SpawnController.Enemyspeedplus), rb2d.velocity.y);
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.CompareTag("Deleter")) {
            Destroy(gameObject);
        }
        if (col.gameObject.CompareTag("Scoreline")&& GameMaster.GameOver==false) {
            GameMaster.addlineScore();
        }

    }


}
