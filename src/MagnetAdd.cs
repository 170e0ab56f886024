/*
 * When a collider tagged Player enters the trigger, sends that object a MagnetAdd message, which
 * raises no error if nothing handles it, and destroys this pickup's parent.
 */
using System;
using UnityEngine;

[Serializable]
public class MagnetAdd : MonoBehaviour
{
    public MagnetAdd()
    {
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            other.SendMessage("MagnetAdd", SendMessageOptions.DontRequireReceiver);
            Destroy(transform.parent.gameObject);
        }
    }

    public virtual void Main()
    {
    }

}
