/*
 * Starts loading Global's LoadName scene in the background. It holds activation until AudioLoad
 * reports loading is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class loading : MonoBehaviour {
	AsyncOperation async;
	uint _nowprocess = 0;
	// Use this for initialization
	void Start () {
		StartCoroutine (LoadingStx ());	
	}
	
	// Update is called once per frame
	void Update () {
		if (AudioLoad.GetInstance ().isLoading) {
			// Update sets the same release as the coroutine, so whichever runs first activates the
			// scene.
			async.allowSceneActivation = true;
		}
	}

	IEnumerator LoadingStx() { 
		async = SceneManager.LoadSceneAsync (Global.GetInstance ().LoadName);
		// Holding activation keeps the new scene from appearing before its audio is ready.
		async.allowSceneActivation = false; 
		while (!AudioLoad.GetInstance ().isLoading) { 
			yield return new WaitForEndOfFrame (); 
		}
		async.allowSceneActivation = true; 
		yield return async;
	}
}
