/*
 * Opens the platform's achievements screen when this object gets a touch.
 */
using UnityEngine;

public class Achives_btn : MonoBehaviour {

    private void OnTouchDown(Vector3 vec)
    {
        Social.ShowAchievementsUI();
    }
}
