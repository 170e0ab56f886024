/*
 * Drives a selection menu. Each frame the camera drifts along x toward the target at 2 units per
 * second. A horizontal touch swipe changes Controller.player after a 0.2 second delay: swiping
 * left raises the number and swiping right lowers it, keeping it within 1 to 4 when it starts
 * there.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraMenuSelect : MonoBehaviour
{
    public GameObject target;

    public Vector2 firstPressPos;

    public Vector2 secondPressPos;

    public Vector2 currentSwipe;

    public CameraMenuSelect()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (transform.position.x <= target.transform.position.x)
            transform.position = new Vector3(transform.position.x + 2 * Time.deltaTime, transform.position.y, transform.position.z);

        if (transform.position.x >= target.transform.position.x)
            transform.position = new Vector3(transform.position.x - 2 * Time.deltaTime, transform.position.y, transform.position.z);

        if (Input.touches.Length > 0)
        {
            {
                Touch touch = Input.GetTouch(0);
                if (touch.phase == TouchPhase.Began)
                    firstPressPos = new Vector2(touch.position.x, touch.position.y);

                if (touch.phase == TouchPhase.Ended)
                {
                    secondPressPos = new Vector2(touch.position.x, touch.position.y);
                    currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
                    currentSwipe.Normalize();
                    // The swipe is normalised, so a y between -0.5 and 0.5 means within 30 degrees
                    // of horizontal; for example, a drag of (-100, 40) becomes about (-0.93, 0.37)
                    // and counts as a left swipe.
                    if ((currentSwipe.x < 0) && (currentSwipe.y > -0.5f) && (currentSwipe.y < 0.5f))
                        StartCoroutine(SwipeLeft());

                    if ((currentSwipe.x > 0) && (currentSwipe.y > -0.5f) && (currentSwipe.y < 0.5f))
                        StartCoroutine(SwipeRight());
                }
            }
        }
    }

    /// <summary>
    /// Increments only from 3 or less, so the largest value this reaches is 4.
    /// </summary>
    public virtual IEnumerator SwipeLeft()
    {
        yield return new WaitForSeconds(0.2f);
        if (Controller.player <= 3)
            Controller.player++;
    }

    public virtual IEnumerator SwipeRight()
    {
        yield return new WaitForSeconds(0.2f);
        if (Controller.player >= 2)
            Controller.player--;
    }

    public virtual void Main()
    {
    }

}
