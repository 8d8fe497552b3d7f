/*
 * Places this UI element at an inspector position scaled from a 1024×768 reference to the current
 * screen; on a 2048×1536 screen, Xposition 100 becomes 200. ScreenScaler must run before X and Y
 * are computed.
 */
using UnityEngine;

public class GameCanvas : MonoBehaviour {

    float X;
    float Y;

    public float Xposition;
    public float Yposition;

    static float scaleX;
    static float scaleY;

    Vector2 screen;

    /// <summary>
    /// This is static, so each instance's Start overwrites it.
    /// </summary>
    public static RectTransform myRectransform;


    // Use this for initialization
    void Start () {
        ScreenScaler();
        myRectransform = GetComponent<RectTransform>();

        X = Xposition * scaleX;
        Y = Yposition * scaleY;

        myRectransform.localPosition = new Vector2(X, Y);

    }

    void ScreenScaler() {
        screen.x = 1024;
        screen.y = 768;
        scaleX = Screen.width / screen.x;
        scaleY = Screen.height / screen.y;
    }


}
