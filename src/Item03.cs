/*
 * On a click over its GUI texture, selects Texture03 when Controller.Item03isLocked is false.
 * Otherwise it stores 3 in Controller.ItemSelected, which ButtonUnlock reads to know what to
 * unlock, and spawns the unlock message.
 */
using UnityEngine;

[System.Serializable]
public class Item03 : MonoBehaviour
{

    public GameObject ButtonUnlockMessage;

    public Item03()
    {
    }
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            {
                if (guiTexture.HitTest(Input.mousePosition))
                {
                    if (!Controller.Item03isLocked)
                        Controller.color = "Texture03";
                    else
            {
                        Controller.ItemSelected = 3;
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
