/*
 * Repeatedly spawns copies of taxiMarkStart in a loop. Start waits a random interval, and Restart
 * moves the emitter to position01 or position04. Emitter then spawns a mark unless the shared
 * onDuty flag is set, waits again and starts Start anew, so each cycle takes two random waits.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class TaxiMarkCreator : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every instance, so setting it stops spawning from all creators at once.
    /// </summary>
    [System.NonSerialized]
    public static bool onDuty;

    public GameObject taxiMarkStart;

    public GameObject taxiMarkFinish;

    public float interval;

    public float intervalA;

    public float intervalB;

    public float laneChange;

    public float position01;

    public float position02;

    public float position03;

    public float position04;

    static TaxiMarkCreator()
    {
    }
    public TaxiMarkCreator()
    {
        interval = 1f;
        intervalA = 1f;
        intervalB = 1f;
    }
    public virtual IEnumerator Start()
    {
        // The float Random.Range includes both bounds. With the defaults of 1, each wait is
        // exactly one second, so marks appear two seconds apart.
        interval = UnityEngine.Random.Range(intervalA, intervalB);
        yield return new WaitForSeconds(interval);
        Restart();
    }

    public virtual void Restart()
    {
        // The integer Random.Range excludes 3, so xRange is only ever 1 or 2.
        int xRange = Random.Range(1, 3);
        if (xRange == 1)
            transform.position = new Vector3(position01, transform.position.y, transform.position.z);

        if (xRange == 2)
            transform.position = new Vector3(position04, transform.position.y, transform.position.z);

        StartCoroutine(Emitter());
    }

    public virtual IEnumerator Emitter()
    {
        if (!onDuty)
        {
            GameObject taxiMark = (GameObject)Instantiate(taxiMarkStart);
            taxiMark.transform.position = new Vector3(transform.position.x, taxiMark.transform.position.y, taxiMark.transform.position.z);
            // The mark is raised 0.5 above the emitter's height.
            taxiMark.transform.position = new Vector3(taxiMark.transform.position.x, transform.position.y + 0.5f, taxiMark.transform.position.z);
            taxiMark.transform.position = new Vector3(taxiMark.transform.position.x, taxiMark.transform.position.y, transform.position.z);
        }

        interval = UnityEngine.Random.Range(intervalA, intervalB);
        yield return new WaitForSeconds(interval);
        StartCoroutine(Start());
    }

    public virtual void Main()
    {
    }

}
