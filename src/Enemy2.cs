/*
 * Enemy that moves in a wave: it steps left by a random width sinX per sample, while its height
 * follows a 16-sample sine table scaled by SpawnController.sinVar around the spawn height.
 * FixedUpdate moves it toward the current target and, once the height matches, picks the next
 * sample, wrapping after the last one. Its triggers remove it at a Deleter or score a point at a
 * Scoreline.
 */
using UnityEngine;

public class Enemy2 : MonoBehaviour {

    public GameObject enemy2;

    public float Speed;
    float speed;

    public float step;

    /// <summary>
    /// This is the starting index into sinY, set in the inspector; valid values are 0 to 15.
    /// </summary>
    public int num;
    float spwanHigh;
    float[] sinY = { 0f, 0.38f, 0.71f, 0.92f, 1f, 0.92f, 0.71f, 0.38f, 0f, -0.38f, -0.71f, -0.92f, -1f, -0.92f, -0.71f, -0.38f };

    Rigidbody2D rb2d;
    Animator anim;

    float newX;
    float sinX;
    float sinVar;
    float YZiel;


    Vector3 pos;

    Vector2 Ziel = new Vector2();

    // Use this for initialization
    void Start () {
        spwanHigh = transform.position.y;
        sinX = Random.Range(0.3f,0.8f);
        sinVar = SpawnController.sinVar;
        YZiel = spwanHigh + sinY[num] * sinVar;
        // The speed is scaled by both step width and amplitude: sinX 0.3 with sinVar 0.2 keeps
        // Speed, while sinX 0.6 with sinVar 0.4 gives Speed/4.
        speed = Speed * (0.3f / sinX)*(0.2f/sinVar);

        newX = transform.position.x - sinX;
        Ziel = new Vector2(newX, spwanHigh + (sinY[num] * sinVar));
    }

    //Move over Screen

    void Move() {
        
            // speed is the distance per FixedUpdate; MoveTowards returns the target itself when it
            // is within that distance, which is what lets FixedUpdate's exact Y comparison match.
            transform.position = Vector2.MoveTowards( new Vector2 (transform.position.x,transform.position.y),Ziel,speed);
        
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.CompareTag("Deleter")) {
            Destroy(gameObject);
        }
        if (col.gameObject.CompareTag("Scoreline") && GameMaster.GameOver==false) {
            GameMaster.addlineScore();
        }
        
    }

    private void FixedUpdate() {
        
           // Only Y is compared. If the starting sample is 0, Y already equals the target, so the
           // first call advances num and newX without moving.
           if (YZiel == transform.position.y) {
            // Wraps back to sample 0 after index 15.
            if (num + 1 == sinY.Length) {
                num = 0;
                newX = newX - (sinX);
                YZiel = spwanHigh + sinY[num] * sinVar;
                Ziel = new Vector2(newX, YZiel);
            } else {
                num++;
                newX = newX - sinX;
                YZiel = spwanHigh + sinY[num] * sinVar;
                Ziel = new Vector2(newX, YZiel);
            }
          } else Move();  
        
    }
}
