/*
 * Plays the show clip on every frame the mouse button is held, and the hide clip on the frame it
 * is released.
 */
using UnityEngine;

[System.Serializable]
public class TurboMoneyGUI : MonoBehaviour
{
    public AnimationClip tMoneyShow;

    public AnimationClip tMoneyHide;

    public TurboMoneyGUI()
    {
    }
    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
            animation.Play(tMoneyShow.name);

        if (Input.GetMouseButtonUp(0))
            animation.Play(tMoneyHide.name);
    }

    public virtual void Main()
    {
    }

}
