/*
 * Destroys its own object two seconds after it starts, so the message shows only briefly.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MessageLetsGo : MonoBehaviour
{

    public MessageLetsGo()
    {
    }
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }

}
