/*
 * Close hides the popup canvas and re-enables the button group.
 */
using UnityEngine;

public class ClosePOPUP : MonoBehaviour {

    public GameObject Canvas;
    public GameObject Buttons;

    public void Close()
    {
        Canvas.SetActive(false);
        Buttons.SetActive(true);
    }

    void Update()
    {

    }
}
