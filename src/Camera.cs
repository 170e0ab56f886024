/*
 * Moves this object forward along z at speed units per second, scaled by frame time so the pace
 * does not depend on frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Camera : MonoBehaviour
{

    public float speed;

    public Camera()
    {
        speed = 10;
    }
    public virtual void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + speed * Time.deltaTime);
    }

    public virtual void Main()
    {
    }

}
