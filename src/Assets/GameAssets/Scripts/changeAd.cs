/*
 * Rotates the ad sprite every 8 seconds, wrapping at the array end. The index advances before the
 * first show, so with two or more sprites, index 1 appears first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class changeAd : MonoBehaviour {

    public Sprite[] adImage;
    public Image adPreview;
    int i=0;
	// Use this for initialization
	IEnumerator Start () {
		while(true)
        {
            i++;
            if(i>=adImage.Length)
                i=0;
            adPreview.sprite = adImage[i];
            yield return new WaitForSeconds(8f);
        }
	}
}
