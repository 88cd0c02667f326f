/*
 * Changes one River setting per touch according to type. Codes 1 to 6 add one to start_speed,
 * food_add, points_lvl, lvl_add, max_speed and max_hunger in that order. Codes 10 to 60 add ten to
 * the same settings, and the negative codes subtract.
 */
using UnityEngine;

public class OptionUp : MonoBehaviour {
	/// <summary>
	/// Any value outside the listed codes does nothing.
	/// </summary>
	public int type;
	void OnTouchDown(Vector3 vec){
		if(type == 1){
			River.start_speed ++;
		}
		if(type == 2){
			River.food_add ++;
		}
		if(type == 3){
			River.points_lvl ++;
		}
		if(type == 4){
			River.lvl_add ++;
		}
		if(type == 5){
			River.max_speed ++;
		}
		if(type == 6){
			River.max_hunger ++;
		}
		if(type == 10){
			River.start_speed += 10;
		}
		if(type == 20){
			River.food_add += 10;
		}
		if(type == 30){
			River.points_lvl += 10;
		}
		if(type == 40){
			River.lvl_add += 10;
		}
		if(type == 50){
			River.max_speed += 10;
		}
		if(type == 60){
			River.max_hunger += 10;
		}
		if(type == -1){
			River.start_speed --;
		}
		if(type == -2){
			River.food_add --;
		}
		// points_lvl is the only guarded setting. A step of -1 needs it above 1, and a step of -10
		// needs it above 10, so 11 can drop to 1 but 10 cannot drop at all.
		if(type == -3 && River.points_lvl > 1){
			River.points_lvl --;
		}
		if(type == -4){
			River.lvl_add --;
		}
		if(type == -5){
			River.max_speed --;
		}
		if(type == -6){
			River.max_hunger --;
		}
		if(type == -10){
			River.start_speed -=10;
		}
		if(type == -20){
			River.food_add -=10;
		}
		if(type == -30 && River.points_lvl > 10){
			River.points_lvl -=10;
		}
		if(type == -40){
			River.lvl_add -=10;
		}
		if(type == -50){
			River.max_speed -=10;
		}
		if(type == -60){
			River.max_hunger -=10;
		}
	}
}
