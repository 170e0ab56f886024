/*
 * When a collider tagged Player enters the trigger, sends that object a MoneyAddMedium message,
 * which raises no error if nothing handles it, and destroys this pickup's parent object.
 */
using System;
using UnityEngine;

[Serializable]
public class MoneyAddMedium : MonoBehaviour
{

    public MoneyAddMedium()
    {
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            other.SendMessage("MoneyAddMedium", SendMessageOptions.DontRequireReceiver);
            Destroy(transform.parent.gameObject);
        }
    }

    public virtual void Main()
    {
    }

}
