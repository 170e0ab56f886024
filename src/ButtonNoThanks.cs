/*
 * Closes a message while the mouse is held over this object's GUI texture. It clears
 * Controller.ShowingMessage and destroys the parent object.
 */
using UnityEngine;

[System.Serializable]
public class ButtonNoThanks : MonoBehaviour
{

    public ButtonNoThanks()
    {
    }
    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
        {

            {
                if (guiTexture.HitTest(Input.mousePosition))
                {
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
