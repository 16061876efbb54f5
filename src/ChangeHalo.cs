/*
 * Swaps the positions of the first two halo transforms every 0.2 seconds, for as long as the
 * object stays active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeHalo : MonoBehaviour {
    [SerializeField]
    private Transform[] halo;
	// Use this for initialization
	void Awake () {
        StartCoroutine(Change());
	}

    IEnumerator Change()
    {
        yield return new WaitForSeconds(0.2f);
        Vector3 temp = halo[0].position;
        halo[0].position = halo[1].position; /// dao
        halo[1].position = temp;
        // Each pass starts a fresh coroutine instead of looping, so the swapping stops only when
        // the object is disabled or destroyed.
        StartCoroutine(Change()); 
    }
}
