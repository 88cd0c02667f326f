/*
 * A tap raises River.start_speed by one, though River still caps the rate at max_speed.
 */
using UnityEngine;

public class SpeedUp : MonoBehaviour {
    public int ghyu;
    void OnTouchDown(Vector3 vec) {
        River.start_speed++;
    }
}
