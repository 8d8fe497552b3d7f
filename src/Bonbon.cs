using UnityEngine;

/// <summary>
/// Candy. It moves left at the spawner's speed and is collected by the player while a round is
/// running.
/// </summary>
public class Bonbon : MonoBehaviour {

    public int points;

    Rigidbody2D rb2d;

    // Use this for initialization
    void Start () {
        rb2d = GetComponent<Rigidbody2D>();
        // The speed is negative so the candy moves left.
        rb2d.velocity = new Vector2(-BonbonSpwan.Speed, rb2d.velocity.y);
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.CompareTag("Deleter")) {
            Destroy(gameObject);
        }
        // Collecting only counts while a round is running.
        if (col.gameObject.CompareTag("Player") && GameMaster.GameOver==false) {
            GameMaster.addfruitScore(points);
            Destroy(gameObject);
        }

    }


}
