/*
 * Runs a target that opens and closes with animation and sound, reporting at most one hit per
 * opening to target. open, close and the collision handler are coroutines that change isOpen only
 * after a half-second wait; gameOverCall and gameStartCall toggle whether opening and scoring are
 * allowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class midTrigger : MonoBehaviour {

	public bool isOpen;
	public bool isHit;
	public bool gameOver;
	public countScore target;

	public AudioClip openUp;
	public AudioClip closeDown;
	public AudioClip bell;
	
	
	public virtual void gameOverCall(	) {
		gameOver = true;
		StartCoroutine(close());
	}
	
	public virtual void gameStartCall(	) {
		gameOver = false;
	}
	
	public virtual IEnumerator open() {
		if (!gameOver && !isOpen) {
			audio.PlayOneShot(openUp);
			// Clearing isHit here lets each new opening score once.
			isHit = false;
			animation.Play("open");
			yield return new WaitForSeconds(0.5f);
			isOpen = true;
		}
	}
	
	public virtual IEnumerator close() {
		if (isOpen) {
			audio.PlayOneShot(closeDown);
			animation.Play("close");
			yield return new WaitForSeconds(0.5f);
			isOpen = false;
		}
	}
	
	public virtual IEnumerator OnCollisionEnter() {
		if (!gameOver && !isHit && isOpen) {
			audio.PlayOneShot(bell);
			audio.PlayOneShot(closeDown);
			isHit = true;
			target.hitCount();
			animation.Play("close");
			yield return new WaitForSeconds(0.5f);
			isOpen = false;
		}
	}
}
