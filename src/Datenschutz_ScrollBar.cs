/*
 * Switches a scroll view between two text panels: the chosen panel is activated and made the
 * ScrollRect's content, and the other is hidden, so only one scrolls at a time.
 */
using UnityEngine.UI;
using UnityEngine;

public class Datenschutz_ScrollBar : MonoBehaviour {

    public RectTransform Deutsch;
    public RectTransform Englisch;
    public ScrollRect Anzeige;


    // Use this for initialization
    void Start () {
		
	}

    public void DatenschutzDeutsch() {
        Deutsch.gameObject.SetActive(true);
        Anzeige.content = Deutsch; 
        Englisch.gameObject.SetActive(false);
    }

    public void DatenschutzEnglisch() {
        Englisch.gameObject.SetActive(true);
        Anzeige.content = Englisch;
        Deutsch.gameObject.SetActive(false);
    }


}
