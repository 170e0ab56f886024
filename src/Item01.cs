/*
 * Sets Controller.color to Texture01 on every frame the mouse is held over this object's GUI
 * texture, with no lock check.
 */
using UnityEngine;

[System.Serializable]
public class Item01 : MonoBehaviour
{

    public Item01()
    {
    }
    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
        {

            {
                if (guiTexture.HitTest(Input.mousePosition))
                    Controller.color = "Texture01";
            }
        }
    }

    public virtual void Main()
    {
    }

}
