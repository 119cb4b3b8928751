/*
 * Builds a list in Start with one januszMember copy per entry of janusze, parented to listBg. Rows
 * are stacked 50 units apart going down from y = 800, and building stops at the array's end or the
 * first empty string. For example, the third entry, index 2, lands at y = 700.
 */
using UnityEngine;
using UnityEngine.UI;

public class writeJanuszyz : MonoBehaviour {
    public GameObject listBg;
    public GameObject januszMember;
    public string[] janusze;
    int iterator;


    // Use this for initialization
    void Start () {
	    
        while (iterator < janusze.Length && janusze[iterator] != string.Empty)
        {
            GameObject JanuszTemp;
            JanuszTemp = Instantiate(januszMember);
            JanuszTemp.transform.SetParent(listBg.transform);
            JanuszTemp.transform.localPosition = new Vector3(0f, 800f-iterator*50f, 0f);
            JanuszTemp.transform.localScale = new Vector3(1f, 1f, 1f);
            JanuszTemp.GetComponent<Text>().text = janusze[iterator];
            iterator++;
        }
        
    }
	
}
