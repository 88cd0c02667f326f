/*
 * Writes six River tuning values into text meshes every frame; the mesh named start_hunger shows
 * River.max_speed.
 */
using UnityEngine;

public class MarkOptions : MonoBehaviour {
	public TextMesh start_speed;
	public TextMesh food_add;
	public TextMesh points_lvl;
	public TextMesh lvl_add;
	public TextMesh start_hunger;
	public TextMesh max_hunger;
	void Update () {
		start_speed.text = River.start_speed.ToString();
		food_add.text = River.food_add.ToString();
		points_lvl.text = River.points_lvl.ToString();
		lvl_add.text = River.lvl_add.ToString();
		start_hunger.text = River.max_speed.ToString();
		max_hunger.text = River.max_hunger.ToString();
	}
}
