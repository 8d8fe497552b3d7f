/*
 * Holds the static sound setting, which persists across scenes; Start shows the matching button
 * sprite, and onClick flips both the setting and the sprite. GameMaster and PlayerControler read
 * soundOn before playing audio.
 */
using UnityEngine.UI;
using UnityEngine;

public class Sound : MonoBehaviour {

    public Sprite SoundOn;
    public Sprite SoundOff;

    public static bool soundOn = true;
    public Button Soundbutton;


    // Use this for initialization
    void Start () {
        if (soundOn == true) {
            Soundbutton.image.sprite = SoundOn;
        } else if (soundOn == false) {
            Soundbutton.image.sprite = SoundOff;
        }


	}


    public void onClick() {
        if (soundOn == true) {
            soundOn = false;
            Soundbutton.image.sprite = SoundOff;
        } else if (soundOn == false) {
            soundOn = true;
            Soundbutton.image.sprite = SoundOn;
        }
    }
}
