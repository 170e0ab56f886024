using UnityEngine;

[System.Serializable]
public class PassengerSeat : MonoBehaviour
{

    public GameObject player;

    public PassengerSeat()
    {
    }
    public virtual void Start()
    {
        // Needs an object named "Player" in the scene at Start, or Update fails on a null player.
        player = GameObject.Find("Player");
    }

    public virtual void Update()
    {
        // Copies the player's position every frame so the seat rides along with the car.
        transform.position = new Vector3(player.transform.position.x, transform.position.y, transform.position.z);
        transform.position = new Vector3(transform.position.x, player.transform.position.y, transform.position.z);
        transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z);
        // Copies quaternion components one at a time; the result equals the player's rotation only
        // because all four end up copied or kept, and w is kept from the seat itself.
        transform.rotation = new Quaternion(player.transform.rotation.x, transform.rotation.y, transform.rotation.z, transform.rotation.w);
        transform.rotation = new Quaternion(transform.rotation.x, player.transform.rotation.y, transform.rotation.z, transform.rotation.w);
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, player.transform.rotation.z, transform.rotation.w);
    }

    public virtual void Main()
    {
    }

}
