/*
 * Removes this passenger object four seconds after its coroutine Start begins.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Passenger : MonoBehaviour
{
    public Passenger()
    {
    }
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(4);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }

}
