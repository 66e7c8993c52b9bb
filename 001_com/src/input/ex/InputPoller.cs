using UnityEngine;

namespace input.ex
{
    /// <summary>
    /// Reads the device's back key (Escape) every frame and hands its phases to the listener on top
    /// of the input listener stack: DOWN the frame it goes down, PRESS while it is held, UP the frame
    /// it comes up. Made once with the objects that live across scenes.
    /// </summary>
    public class InputPoller : MonoBehaviour
    {
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                InputListenerStack.Instance.OnButton(KeyCode.Escape, ButtonState.DOWN);
            }
            if (Input.GetKey(KeyCode.Escape))
            {
                InputListenerStack.Instance.OnButton(KeyCode.Escape, ButtonState.PRESS);
            }
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                InputListenerStack.Instance.OnButton(KeyCode.Escape, ButtonState.UP);
            }
        }
    }
}
