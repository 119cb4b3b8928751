using UnityEngine;

public class goCebulaGame : MonoBehaviour {
    void OnMouseDown()
    {
    }
}
