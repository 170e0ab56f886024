/*
 * On a click over its GUI texture, selects Texture02 when Controller.Item02isLocked is false.
 * Otherwise it stores 2 in Controller.ItemSelected, which ButtonUnlock reads to know what to
 * unlock, and spawns the unlock message.
 */
using UnityEngine;

[System.Serializable]
public class Item02 : MonoBehaviour
{

    public GameObject ButtonUnlockMessage;

    public Item02()
    {
    }
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            {
                if (guiTexture.HitTest(Input.mousePosition))
                {
                    if (!Controller.Item02isLocked)
                        Controller.color = "Texture02";
                    else
            {
                        Controller.ItemSelected = 2;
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
