/*
 * Spawns collectible bonbons at this object's x and a random height, picking one of three prefabs
 * by weighted chance. Start copies the inspector values into statics and stores the instance, so
 * the static BonbonController, which GameMaster calls at round start and game over, only works
 * after Start has run. BonbonController starts or cancels a repeating SpwanBonbon.
 */
using UnityEngine;

public class BonbonSpwan : MonoBehaviour {
    public GameObject bonbon1;
    public static GameObject Bonbon1;
    public GameObject bonbon2;
    public static GameObject Bonbon2;
    public GameObject bonbon3;
    public static GameObject Bonbon3;
    public static double randBonbon;
    public float spwanTime;
    public static float SpwanTime;
    public float Geschwindigkeit;
    public static float Speed;
    float nextSpwan;
    public static float randY;
    public static float PositionX;
    public static Vector2 pos;



    //Bonbon Controller
    public static BonbonSpwan instance;




    void Start() {
        Speed = Geschwindigkeit;
        PositionX = transform.position.x;
        Bonbon1 = bonbon1;
        Bonbon2 = bonbon2;
        Bonbon3 = bonbon3;
        SpwanTime = spwanTime;
        instance = this;
    }

    public static void BonbonController(bool Aktiv) {


        if (Aktiv == true) {
            // A delay of 0 makes the first bonbon appear at once, then one follows every SpwanTime
            // seconds.
            instance.InvokeRepeating("SpwanBonbon", 0, SpwanTime);
        } else if (Aktiv == false) {
            instance.CancelInvoke("SpwanBonbon");
        } else return;

    }



    public void SpwanBonbon() {
        print("BONBONSPWANNEU");
        randY = UnityEngine.Random.Range(-1.43f, 3.25f);
        pos = new Vector2(PositionX, randY);
        // The integer Range excludes its max, so the value is 1 to 9: 1–2 give Bonbon1 (2 in 9),
        // 3–5 give Bonbon2 (3 in 9), and 6–9 give Bonbon3 (4 in 9).
        randBonbon = UnityEngine.Random.Range(1, 10);
        if (randBonbon <= 2) {
            Instantiate(Bonbon1, pos, Quaternion.identity);
        } else if (randBonbon > 2 && randBonbon <= 5.5) {
            Instantiate(Bonbon2, pos, Quaternion.identity);
        } else if (randBonbon > 5.5) {
            Instantiate(Bonbon3, pos, Quaternion.identity);
        } else {
            Instantiate(Bonbon1, pos, Quaternion.identity);
        }


    }
}
