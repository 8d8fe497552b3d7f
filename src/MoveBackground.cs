/*
 * Exposes this object's Animator through a static field; each started instance overwrites it.
 */
using UnityEngine;

public class MoveBackground : MonoBehaviour
{

    public static Animator anim;
	void Start ()
    {

        anim = GetComponent<Animator>();
}

	void FixedUpdate () {
	}
}
