using UnityEngine;
using NControl;

public class ButtonTest : MonoBehaviour {

    public CNButton Button;

    // Use this for initialization
    void Start()
    {
        // Logs each button event: the touch, the lift, and every move while it is held.
        Button.FingerTouchedEvent += controller => Debug.Log("Button pressed");
        Button.FingerLiftedEvent += controller => Debug.Log("Button released");
        Button.ControllerMovedEvent += (axisValues, controller) => Debug.Log("Button is being pressed");

    }

    // Update is called once per frame
    void Update()
    {

    }
}
