/*
 * Spawns enemies in a self-rescheduling chain: each SpwanEnemy call creates one Enemy1 at this
 * object's x and a random height, adds an Enemy2 with about a one-in-five chance, then schedules
 * itself after Enemy1spwanchange seconds. EnemyController, used by GameMaster, starts the chain or
 * cancels it. SpwanCounter milestones raise the difficulty, and the Timesaver statics keep the
 * inspector intervals so PlayerControler can restore them on a hit.
 */
using UnityEngine;

public class SpawnController : MonoBehaviour {

    public GameObject enemy1;
    public GameObject enemy2;
    float randYEnemy1;
    float randYEnemy2;

    Vector2 pos;

    int SpwanCounter;

    public float Enemy1SpwanTime;
    public static float Enemy1SpwanTimesaver;
    float oldYEnemy1;
    float nextSpwanEnemy1;

    public static float Enemy1spwanchange;

    


    float oldYEnemy2;
    float sinEnemy;

    public float Enemy2SpwanTime;
    public static float Enemy2SpwanTimesaver;

    public float SpwanFactor;


    float nextSpwanenemy2;

    public static float Enemy2spwanchange;

    public static float sinVar;


    public static SpawnController instance;





    // Use this for initialization
    void Start () {
        // The statics let PlayerControler reset the intervals without a reference to this object.
        Enemy1SpwanTimesaver = Enemy1SpwanTime;
        Enemy2SpwanTimesaver = Enemy2SpwanTime;
        Enemy1spwanchange = Enemy1SpwanTime;
        Enemy2spwanchange = Enemy2SpwanTime;
        instance = this;
    }

    /// <summary>
    /// Enemies start after 3 s. Each spawn schedules the next one, so a changed Enemy1spwanchange
    /// applies from the next spawn on.
    /// </summary>
    public static void EnemyController(bool Aktiv) {


        if (Aktiv == true) {
            instance.Invoke("SpwanEnemy", 3);
        } else if (Aktiv == false) {
            // CancelInvoke by name also drops the pending call that SpwanEnemy scheduled for
            // itself, which ends the chain.
            instance.CancelInvoke("SpwanEnemy");
        } else return;

    }

   


    public void SpwanEnemy() {
        
        // SpwanCounter counts spawns since this object started, and nothing here resets it between
        // rounds; each milestone acts only on its exact count. Example with Enemy1SpwanTime 1.5
        // and SpwanFactor 1: the interval is 1.5 at 10, 1.4 with speed +0.1 at 20, 1.5 with 0 at
        // 35, 1.3 with +0.2 at 50, and 1.2 with +0.3 at 80.
        if (SpwanCounter == 80) {
            Enemyspeedplus = 0.3f;
            Enemy1spwanchange = Enemy1SpwanTime-(0.3f*SpwanFactor);
            print("Enemy1spwanchange = "+Enemy1spwanchange);
        } else if (SpwanCounter == 50) {
            Enemyspeedplus = 0.2f;
            Enemy1spwanchange = Enemy1SpwanTime - (0.2f * SpwanFactor);
            print("Enemy1spwanchange = " + Enemy1spwanchange);
        } else if (SpwanCounter == 35) {
            Enemy2spwanchange = Enemy2SpwanTime - 0.3f;
            Enemyspeedplus = 0;
            Enemy1spwanchange = Enemy1SpwanTime - (0 * SpwanFactor);
            print("Enemy1spwanchange = " + Enemy1spwanchange);
        } else if (SpwanCounter == 20) {
            Enemyspeedplus = 0.1f;
            Enemy1spwanchange = Enemy1SpwanTime - (0.1f * SpwanFactor);
            print("Enemy1spwanchange = " + Enemy1spwanchange);
        }else if (SpwanCounter == 10) {
            Enemy2spwanchange = Enemy2SpwanTime - 0.15f;
            Enemyspeedplus = 0;
            Enemy1spwanchange = Enemy1SpwanTime - (0 * SpwanFactor);
            print("Enemy1spwanchange = " + Enemy1spwanchange);
        }
         

        // Uses the same height band as the bonbons, -1.43 to 3.25.
        randYEnemy1 = Random.Range(-1.43f, 3.25f);

        
        // A height within 1 of the previous enemy's is drawn again, up to twice.
        if (oldYEnemy1 >= randYEnemy1 - 1f && oldYEnemy1 <= randYEnemy1 + 1f) {
            randYEnemy1 = Random.Range(-1.43f, 3.25f);
            if (oldYEnemy1 >= randYEnemy1 - 1f && oldYEnemy1 <= randYEnemy1 + 1f) {
                randYEnemy1 = Random.Range(-1.43f, 3.25f);
            }

        }
        // Stored for comparison at the next spawn.
        oldYEnemy1 = randYEnemy1;
        pos = new Vector2(transform.position.x, randYEnemy1);

        Instantiate(enemy1, pos, Quaternion.identity);
        SpwanCounter++;
        // The float range is 0 to 5, so a value above 4 comes up in roughly one draw in five.
        sinEnemy = Random.Range(0f, 5f);
        if (sinEnemy > 4) {
            // sinVar is Enemy2's wave amplitude; Enemy2 reads this static in its own Start.
            sinVar = Random.Range(0.2f, 1f); // change y scale ++
            // The band shrinks by the amplitude on both sides so the wave stays within -1.43 to
            // 3.25; for example, sinVar 0.5 gives -0.93 to 2.75.
            randYEnemy2 = Random.Range(-1.43f + sinVar, 3.25f - sinVar);

            // Only one redraw happens here, unlike Enemy1's two.
            if (oldYEnemy2 >= randYEnemy2 - 1f && oldYEnemy2 <= randYEnemy2 + 1f) {
                randYEnemy2 = Random.Range(-1.43f + sinVar, 3.25f - sinVar);
            }
            oldYEnemy2 = randYEnemy2;
            // Placed 0 to 8 units to the right of the spawner.
            pos = new Vector2(transform.position.x + Random.Range(0f, 8f), randYEnemy2);


            Instantiate(enemy2, pos, Quaternion.identity);

        }
        // The interval is read at scheduling time, so a milestone or hit change applies to the
        // next delay.
        Invoke("SpwanEnemy", Enemy1spwanchange);

    }

    /// <summary>
    /// Each Enemy1 reads this once in its Start and adds it to its leftward speed.
    /// </summary>
    public static float Enemyspeedplus = 0;
}
