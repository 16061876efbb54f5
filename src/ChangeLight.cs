/*
 * Blinks a light by copying matLight[index] onto the renderer's first material every 0.2 seconds
 * and then switching index between 0 and 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeLight : MonoBehaviour {
    [SerializeField]
    private Material[] matLight;
    private Material myMat;
    [SerializeField]
    private int index;
    	// Use this for initialization
	void Awake () {
        myMat = GetComponent<Renderer>().material;
        StartCoroutine(Change());
	}
	
	// Update is called once per frame
	void Update () {
	}

    IEnumerator Change()
    {
        yield return new WaitForSeconds(0.2f);
        GetComponent<Renderer>().materials[0].CopyPropertiesFromMaterial(matLight[index]);
        // Any starting index other than 1 goes to 1 next, so an inspector value of 2 copies
        // matLight[2] once and then alternates 1, 0, 1.
        if(index == 1)
        {
            index = 0;
        }else
        {
            index = 1;
        }
        StartCoroutine(Change());
    }
}
