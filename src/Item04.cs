/*
 * On a click over its GUI texture, selects Texture04 when Controller.Item04isLocked is false.
 * Otherwise it stores 4 in Controller.ItemSelected, which ButtonUnlock reads to know what to
 * unlock, and spawns the unlock message.
 */
using UnityEngine;

[System.Serializable]
public class Item04 : MonoBehaviour
{

    public GameObject ButtonUnlockMessage;

    public Item04()
    {
    }
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            {
                if (guiTexture.HitTest(Input.mousePosition))
                {
                    if (!Controller.Item04isLocked)
                        Controller.color = "Texture04";
                    else
            {
                        Controller.ItemSelected = 4;
                        Instantiate(ButtonUnlockMessage);
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }

}
