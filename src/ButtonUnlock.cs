/*
 * Handles the unlock button of a message. Start raises Controller.ShowingMessage. A click on its
 * GUI texture shows a rewarded interstitial and unlocks the item whose number Item02 to Item04
 * stored in Controller.ItemSelected, then loads the next interstitial and closes the message.
 */
using UnityEngine;

[System.Serializable]
public class ButtonUnlock : MonoBehaviour
{

    public GameObject ButtonUnlockMessage;

    public ButtonUnlock()
    {
    }
    public virtual void Start()
    {
        Controller.ShowingMessage = true;
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            {
                if (guiTexture.HitTest(Input.mousePosition))
                {
                    AppLovin.ShowRewardedInterstitial();
                    // Only values 2, 3 and 4 unlock anything; any other ItemSelected leaves every
                    // lock flag unchanged.
                    if (Controller.ItemSelected == 2)
                        Controller.Item02isLocked = false;
                    if (Controller.ItemSelected == 3)
                        Controller.Item03isLocked = false;
                    if (Controller.ItemSelected == 4)
                        Controller.Item04isLocked = false;
                    AppLovin.LoadRewardedInterstitial();
                    Controller.ShowingMessage = false;
                    Destroy(transform.parent.gameObject);
                }
            }
        }
    }

    public virtual void Main()
    {
    }

}
