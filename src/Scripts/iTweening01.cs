/*
 * A mouse click on this object's collider moves it to x 1, y 1 over one second with quintic
 * easing.
 */
using UnityEngine;

public class iTweening01 : MonoBehaviour {

    void OnMouseDown()
    {
        iTween.MoveTo(gameObject, iTween.Hash(
            "x", 1,
            "y", 1,
            "time", 1,
            "easetype", iTween.EaseType.easeInOutQuint
            ));
    }
}
