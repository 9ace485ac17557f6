/*
 * Waits three seconds on the splash screen and then loads the level named templeRun, using a
 * coroutine that Start launches by its method name.
 */
using UnityEngine;
using System.Collections;

public class SplashScript : MonoBehaviour {

	public IEnumerator await()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("templeRun");
	}

	// Use this for initialization
	void Start () {
	
		StartCoroutine("await");
	}
	
}
