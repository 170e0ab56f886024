using System.Collections;
using UnityEngine;

[System.Serializable]
public class MagnetController : MonoBehaviour
{
    private int time;

    public MagnetController()
    {
        time = 10;
    }

    /// <summary>
    /// Start ticks once per second by calling CountDown, which restarts Start; each pass sets
    /// magnet again.
    /// </summary>
    public virtual IEnumerator Start()
    {
        Controller.magnet = true;
        yield return new WaitForSeconds(1);
        CountDown();
    }

    public virtual void Update()
    {
        guiText.text = time.ToString();
        // At zero the magnet ends and the parent HUD object is destroyed, which also stops the
        // countdown chain.
        if (time <= 0)
        {
            Controller.magnet = false;
            Destroy(transform.parent.gameObject);
        }
    }

    public virtual void CountDown()
    {
        // Counts down from 10, giving about 10 seconds of magnet.
        time--;
        StartCoroutine(Start());
    }

    public virtual void Main()
    {
    }
}
