/*
 * Touch effects. With exactly two touches, a pinch creates a vortex at the world midpoint of the
 * fingers' start positions and scales it by how far they have spread. When the pinch ends, the
 * vortex bursts into ten explosions at its scale and is destroyed. With any other touch count, a
 * single-tap release makes an explosion, and each finger gets a trail that follows it and is
 * destroyed after the trail's lifetime once the finger lifts. The pinch start touches and the
 * vortex persist in fields across frames.
 */
using UnityEngine;
using System.Collections.Generic;



public class MainLogic : MonoBehaviour
{
	/// <summary>
	/// Maps fingerId to that finger's trail so Moved and Ended events can find it; the ContainsKey
	/// check prevents a second trail for the same id.
	/// </summary>
	Dictionary<int, GameObject> trails = new Dictionary<int, GameObject>();
	
	void Update()
	{
		if(Input.touchCount == 2){
			
			Touch newTouch1 = Input.GetTouch(0);
			Touch newTouch2 = Input.GetTouch(1);
			if(newTouch1.phase == TouchPhase.Began || newTouch2.phase == TouchPhase.Began){
				// Both fingers are captured when either one begins, which fixes the baseline
				// distance for scaling.
				pinchFinger1 = newTouch1;
				pinchFinger2 = newTouch2;
			}			
			if(newTouch1.phase == TouchPhase.Moved || newTouch2.phase == TouchPhase.Moved ){
				float pinchDistance = Vector2.Distance(pinchFinger1.position, pinchFinger2.position);
				
				float currentDist = Vector2.Distance(newTouch1.position, newTouch2.position);
				
				// Current distance over starting distance: fingers that start 100 apart and are
				// now 150 apart give 1.5, so the vortex is drawn at 2.25.
				float scale = currentDist / pinchDistance;
				if(vortex == null){
					
					Vector3 firstWorld = Camera.main.ScreenToWorldPoint(pinchFinger1.position);
					
					Vector3 secondWorld = Camera.main.ScreenToWorldPoint(pinchFinger2.position);
					
					Vector3 center = Vector3.Lerp(firstWorld, secondWorld, 0.5f);
					
					vortex = SpecialEffectsScript.MakeVortex(center);
				}
				vortex.transform.localScale = Vector3.one * (scale * 1.5f);
			}
		}
		else{
			if(vortex != null){
				for(int i = 0; i< 10; i++){
					ParticleSystem explosion = SpecialEffectsScript.MakeExplosion(vortex.transform.position);
					explosion.transform.localScale = vortex.transform.localScale;
				}
				Destroy(vortex.gameObject);
			}
			for(int i = 0; i < Input.touchCount; i++)
			{
				Touch newTouch = Input.GetTouch(i);
				// A single-tap release makes an explosion; the separate Ended check below still
				// removes that finger's trail.
				if(newTouch.phase == TouchPhase.Ended && newTouch.tapCount == 1){
					SpecialEffectsScript.MakeExplosion(Camera.main.ScreenToWorldPoint(newTouch.position));
				}
				
				else if(newTouch.phase == TouchPhase.Began){
					if(!trails.ContainsKey(newTouch.fingerId)) {
						Vector3 startPos = Camera.main.ScreenToWorldPoint(newTouch.position);
						// z is set to 0 so the trail sits on the game plane rather than at the
						// camera's depth.
						startPos.z = 0;
						GameObject trail = SpecialEffectsScript.MakeTrail(startPos);
						if(trail != null)
						{
							Debug.Log(trail);
							
							trails.Add(newTouch.fingerId, trail);
						}
					}
				}
				
				else if(newTouch.phase == TouchPhase.Moved)
				{
					if(trails.ContainsKey(newTouch.fingerId)) {
						
						GameObject trail = trails[newTouch.fingerId];
						
						Vector3 curPos = Camera.main.ScreenToWorldPoint(newTouch.position);
						
						curPos.z = 0;
						
						trail.transform.position = curPos;
					}
				}
				
				// This is a plain if rather than else-if, so every Ended touch is checked for a
				// trail.
				if(newTouch.phase == TouchPhase.Ended) {
					if(trails.ContainsKey(newTouch.fingerId)) {
						
						GameObject trail = trails[newTouch.fingerId];
						
						// Destruction is delayed by the trail's time so its existing tail is not
						// cut off.
						Destroy(trail, trail.GetComponent<TrailRenderer>().time);
						
						trails.Remove(newTouch.fingerId);
					}
				}
			}
		}
	}
	
	Touch pinchFinger1;
	
	Touch pinchFinger2;
	
	ParticleSystem vortex;

}
