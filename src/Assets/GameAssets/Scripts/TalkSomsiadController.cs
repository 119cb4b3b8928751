using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TalkSomsiadController : MonoBehaviour {

    public Image talkerImgS,talkerImgJ;
    public Text talkerSpeachS, talkerSpeachJ;
    private int i=0;
    private string[] content;
    private bool gate;
    public GameObject EscapeUI;

	// Use this for initialization
	IEnumerator Start () {
        content = new string[5];

        content[0] = "KURŁA! GDZIE MÓJ TRAKTOR?!";
        content[1] = "Jak tam somsiedzie?";
        content[2] = "TY SKURŁYSYNU!!!";
        content[3] = "GRAŻYNA DEJ MJE TU SIEKIERE!!!";
        content[4] = "O KURŁA! SZWAGIER SPIE#%*AMY!!";

        yield return new WaitForSeconds(0.5f);
        talkerImgS.gameObject.SetActive(true);
        talkerSpeachS.text = content[0];
        gate = true;
	}
	
	// Update is called once per frame
	void Update () {
        if(Input.GetMouseButtonDown(0) && gate)
        {
            i++;

            // Speaker order by index is 1 J, 2 S, 3 S, 4 J. Clicks past 5 match no case and do
            // nothing.
            switch (i)
            {
                case 1:
                    talkerImgS.gameObject.SetActive(false);
                    talkerSpeachS.gameObject.SetActive(false);
                    talkerImgJ.gameObject.SetActive(true);
                    talkerSpeachJ.gameObject.SetActive(true);
                    talkerSpeachJ.text = content[i];
                    break;

                case 2:
                    talkerImgJ.gameObject.SetActive(false);
                    talkerSpeachJ.gameObject.SetActive(false);
                    talkerImgS.gameObject.SetActive(true);
                    talkerSpeachS.gameObject.SetActive(true);
                    talkerSpeachS.text = content[i];
                    break;

                case 3:
                    talkerImgJ.gameObject.SetActive(false);
                    talkerSpeachJ.gameObject.SetActive(false);
                    talkerImgS.gameObject.SetActive(true);
                    talkerSpeachS.gameObject.SetActive(true);
                    talkerSpeachS.text = content[i];
                    break;

                case 4:
                    talkerImgS.gameObject.SetActive(false);
                    talkerSpeachS.gameObject.SetActive(false);
                    talkerImgJ.gameObject.SetActive(true);
                    talkerSpeachJ.gameObject.SetActive(true);
                    talkerSpeachJ.text = content[i];
                    break;

                case 5:
                    talkerImgJ.gameObject.SetActive(false);
                    talkerSpeachJ.gameObject.SetActive(false);
                    talkerImgS.gameObject.SetActive(false);
                    talkerSpeachS.gameObject.SetActive(false);
                    // Enabling ObjectGenerator lets its Start coroutine run, so spawning begins
                    // only now. Together with isStarted, this releases the tractor and the
                    // obstacles at the same moment.
                    GetComponent<ObjectGenerator>().enabled = true;
                    ControlTracktorNight.isStarted = true;
                    EscapeUI.SetActive(true);
                    break;
            }
        }
	}
}
