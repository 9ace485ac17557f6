/*
 * Makes the object's collider solid again, not a trigger, whenever this component is disabled.
 */
using UnityEngine;

public class SlidingObstacleTriggerScript : MonoBehaviour {

	void OnDisable () {
		gameObject.GetComponent<Collider>().isTrigger = false;	
	}
}
