/*
 * Spawns short-lived passenger objects at this creator's position. CreatePassenger picks a random
 * prefab from passengers, and RemovePassenger uses passenger01Out. Each copy is parented to the
 * creator's parent and destroyed after two seconds, and both methods run only when started as
 * coroutines.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PassengerCreator01 : MonoBehaviour
{
    public GameObject[] passengers;

    public GameObject passenger01Out;

    public int passengersQTY;

    public PassengerCreator01()
    {
        passengersQTY = 1;
    }
    public virtual IEnumerator CreatePassenger()
    {
        // The integer Random.Range excludes its upper bound, so with the default passengersQTY of
        // 1 only index 0 is used. passengersQTY must not exceed the length of the array.
        GameObject passenger = (GameObject)Instantiate(passengers[Random.Range(0, passengersQTY)]);
        // Together, these three assignments place the copy exactly at this object's position, one
        // axis at a time.
        passenger.transform.position = new Vector3(transform.position.x, passenger.transform.position.y, passenger.transform.position.z);
        passenger.transform.position = new Vector3(passenger.transform.position.x, transform.position.y, passenger.transform.position.z);
        passenger.transform.position = new Vector3(passenger.transform.position.x, passenger.transform.position.y, transform.position.z);
        passenger.transform.parent = transform.parent;
        yield return new WaitForSeconds(2);
        Destroy(passenger);
    }

    public virtual IEnumerator RemovePassenger()
    {
        GameObject passenger = (GameObject)Instantiate(passenger01Out);
        passenger.transform.position = new Vector3(transform.position.x, passenger.transform.position.y, passenger.transform.position.z);
        passenger.transform.position = new Vector3(passenger.transform.position.x, transform.position.y, passenger.transform.position.z);
        passenger.transform.position = new Vector3(passenger.transform.position.x, passenger.transform.position.y, transform.position.z);
        passenger.transform.parent = transform.parent;
        yield return new WaitForSeconds(2);
        Destroy(passenger);
    }

    public virtual void Main()
    {
    }

}
