using UnityEngine;

public class ObjectPosition : MonoBehaviour
{

	float X;
	float Y;


	public float Xposition; //Position_X X-Scale
	public float Yposition; //Position_Y Y-Scale

    static float scaleX;
    static float scaleY;

    Vector2 screen;     // 1280 * 800

    public static RectTransform myRectransform;
    // Use this for initialization



	void Start ()
	{

	    ScreenScaler();

			myRectransform = GetComponent<RectTransform>();



		// Must follow ScreenScaler, which sets scaleX and scaleY. On a 1920x1200 screen both are
		// 1.5, so Xposition 100 gives X 150.
		X =  Xposition * scaleX;
		Y =  Yposition * scaleY;


		transform.localScale  =  new Vector2(scaleX, scaleY);

		myRectransform.localPosition = new Vector2(X,Y);
	}


    void ScreenScaler()
	{
        screen.x = 1280;
        screen.y = 800;

            scaleX = Screen.width / screen.x;
            scaleY = Screen.height / screen.y;

	        transform.localScale =  new Vector2(scaleX, scaleY);
	}
    
}
