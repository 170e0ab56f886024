/*
 * Counts Controller.time down once per second. Each pass subtracts one at once, waits a second and
 * restarts through Start, and prints a message when time reaches zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Timer : MonoBehaviour
{
    public virtual void Start (){
        StartCoroutine(CountDown());
        transform.name = "Timer";
    }

    public virtual void Update (){
    }
    
    public virtual IEnumerator  CountDown (){
        if(!(Controller.time<=0)){
            Controller.time -= 1;
            yield return new WaitForSeconds(1);
            Start();
        }else{
            print ("Time's Up");
        }
    }
}
