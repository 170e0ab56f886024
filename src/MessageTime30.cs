/*
 * Waits one second after spawning, then sends AddTime30 to the object named TimeController and
 * destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MessageTime30 : MonoBehaviour
{
    public GameObject timeController;
    
    public virtual IEnumerator  Start (){
        timeController = GameObject.Find("TimeController");
        yield return new WaitForSeconds(1);
        timeController.SendMessage("AddTime30",SendMessageOptions.DontRequireReceiver);
        Destroy(gameObject);
    }
}
