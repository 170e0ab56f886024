/*
 * Runs the pickup marker. When the player's car enters its trigger, it plays the pickup sound,
 * sets the shared on-duty and loading flags, and shows a message. Three seconds later it spawns
 * the drop-off marker a level-dependent distance ahead and removes itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TaxiMarkStart : MonoBehaviour
{
    public GameObject taxiMarkFinish;
    public GameObject taxiMarkStart;
    public GameObject messageTakeThePackage;
    
    public virtual void Start ()
    {
        // Found by name, so this is whichever object named TaxiMarkStart is found first, and that
        // object's renderer is the one hidden on pickup.
        taxiMarkStart = GameObject.Find ("TaxiMarkStart");
    }
    
    /// <summary>
    /// Unity runs a trigger handler that returns IEnumerator as a coroutine, so the three-second
    /// wait below does not block the frame.
    /// </summary>
    public virtual IEnumerator  OnTriggerEnter ( Collider other   )
    {
        if (other.tag == "Player")
        {
            this  .audio.Play ();
            other .audio.Stop ();
            taxiMarkStart .renderer.enabled = false ;
            other .SendMessage ( "PassengerGetIn", SendMessageOptions.DontRequireReceiver);
            Controller .gettingPassenger = true ;
            TaxiMarkCreator .onDuty = true ;
            Instantiate ( messageTakeThePackage );
            yield return new WaitForSeconds ( 3);
            other .audio.Play ();
            Controller .gettingPassenger = false ;
            // The drop-off keeps the prefab's y and takes this marker's x. Its z is 600 ahead at
            // level 1 and 50 more per level, so level 4 gives 750, capped at 850 from level 6 on.
            // A level below 1 keeps the prefab's z.
            GameObject clone = (GameObject) Instantiate(taxiMarkFinish);
            Vector3 position = clone.transform.position;
            position.x = transform.position.x;
            clone.transform.position = position;
            if(Controller.level==1){
				position = clone.transform.position;
				position.z = transform.position.z+600;
				clone.transform.position = position;
            } else if(Controller.level==2){
				position = clone.transform.position;
				position.z = transform.position.z+650;
				clone.transform.position = position;
            } else if(Controller.level==3){
				position = clone.transform.position;
				position.z = transform.position.z+700;
				clone.transform.position = position;
            } else if(Controller.level==4){
				position = clone.transform.position;
				position.z = transform.position.z+750;
				clone.transform.position = position;
            } else if(Controller.level==5){
				position = clone.transform.position;
				position.z = transform.position.z+800;
				clone.transform.position = position;
            } else if(Controller.level>=6){
				position = clone.transform.position;
				position.z = transform.position.z+850;
				clone.transform.position = position;
            }
            Destroy (gameObject);
        }
        // Any vehicle-tagged object entering the trigger is destroyed outright.
        if (other.tag == "Vehicle")
        {
            Destroy (other.gameObject);
        }
    }
}
