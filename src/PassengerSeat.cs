/*
 * Makes this object follow an object named Player, copying its position and rotation on every
 * frame.
 */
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
        // GameObject.Find returns null when no active object has this name, and Update would then
        // throw on every frame.
        player = GameObject.Find("Player");
    }

    public virtual void Update()
    {
        // Copying x, y and z in turn leaves the position equal to the player's.
        transform.position = new Vector3(player.transform.position.x, transform.position.y, transform.position.z);
        transform.position = new Vector3(transform.position.x, player.transform.position.y, transform.position.z);
        transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z);
        // Copies the player's rotation one quaternion component at a time, w with z.
        transform.rotation = new Quaternion(player.transform.rotation.x, transform.rotation.y, transform.rotation.z, transform.rotation.w);
        transform.rotation = new Quaternion(transform.rotation.x, player.transform.rotation.y, transform.rotation.z, transform.rotation.w);
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, player.transform.rotation.z, player.transform.rotation.w);
    }

    public virtual void Main()
    {
    }

}
