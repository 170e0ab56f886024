/*
 * When a collider tagged Player enters the trigger, sends that object a MoneyAddSmall message,
 * which raises no error if nothing handles it, and destroys this pickup's parent object.
 */
using System;
using UnityEngine;

[Serializable]
public class MoneyAddSmall : MonoBehaviour
{
    public MoneyAddSmall()
    {
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            other.SendMessage("MoneyAddSmall", SendMessageOptions.DontRequireReceiver);
            Destroy(transform.parent.gameObject);
        }
    }

    public virtual void Main()
    {
    }

}
