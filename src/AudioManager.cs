/*
 * Plays one-shot sound effects through this object's AudioSource, using clip 0 for coin pickups
 * and clip 1 for power-ups.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public AudioClip[] _audio = new AudioClip[2];

	public void CollectCoinSound() {
		GetComponent<AudioSource>().PlayOneShot(_audio[0]);
	}
	
	public void PowerUpSound() {
		GetComponent<AudioSource>().PlayOneShot(_audio[1]);
	}

}
