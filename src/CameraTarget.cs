/*
 * Keeps this object on the x of the selected player plus distanceAdjuster, leaving y and z
 * unchanged; only Controller.player values 1 and 2 move it.
 */
using UnityEngine;

[System.Serializable]
public class CameraTarget : MonoBehaviour
{

    public GameObject player01;

    public GameObject player02;

    public GameObject player03;

    public GameObject player04;

    public GameObject player05;

    public GameObject player06;

    public float distanceAdjuster;

    public CameraTarget()
    {
        // With the default 0.4, a player at x = 3 puts this object at x = 3.4.
        distanceAdjuster = 0.4f;
    }
    public virtual void Update()
    {
        if (Controller.player == 1)
        {
            transform.position = new Vector3(player01.transform.position.x + distanceAdjuster, transform.position.y, transform.position.z);
        }

        if (Controller.player == 2)
        {
            transform.position = new Vector3(player02.transform.position.x + distanceAdjuster, transform.position.y, transform.position.z);
        }
    }

    public virtual void Main()
    {
    }

}
