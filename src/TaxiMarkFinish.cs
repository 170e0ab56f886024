/*
 * Drop-off marker for a passenger. On start it spawns a second emitter 20 units ahead along z.
 * When the player drives in, it flags the shared Controller state while the passenger gets out and
 * pays money and time after a three-second pause. Any other vehicle that enters it is destroyed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TaxiMarkFinish : MonoBehaviour {

	public GameObject taxiMarkFinishSecondEmitter;
	public GameObject timeController;
	public GameObject taxiMarkFinish;

	// Use this for initialization
	public virtual void Start () {
		// Found by name, so the scene must hold an object called TaxiMarkFinish; its renderer is
		// hidden when the player arrives.
		taxiMarkFinish = GameObject.Find("TaxiMarkFinish");
		timeController = GameObject.Find("TimeController");
		GameObject go = (GameObject)Instantiate(taxiMarkFinishSecondEmitter);
		// position 
		Vector3 pos = go.transform.position;
		pos.x = transform.position.x;
		go.transform.position = pos;
		pos = go.transform.position;
		pos.y = transform.position.y;
		go.transform.position = pos;
		pos = go.transform.position;
		pos.z = transform.position.z + 20;
		go.transform.position = pos;
	}

	/// <summary>
	/// Returning IEnumerator lets Unity run this trigger as a coroutine, so the three-second wait
	/// does not block the game.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			audio.Play();
			other.audio.Stop();
			taxiMarkFinish.renderer.enabled = false;
			Controller.level += 1;
			TaxiMarkCreator.onDuty = false;
			Controller.gettingPassenger = true;
			other.SendMessage("PassengerGetOut", SendMessageOptions.DontRequireReceiver);
			Destroy(GameObject.Find("TaxiMarkFinishSecondEmitter"));
			yield return new WaitForSeconds(3);
			Destroy(GameObject.Find("TaxiMarkFinish"));
			other.SendMessage("MoneyAddBig", SendMessageOptions.DontRequireReceiver);
			other.SendMessage("AddTime30", SendMessageOptions.DontRequireReceiver);
			other.audio.Play();
			Controller.gettingPassenger = false;
			Destroy(GameObject.Find("TaxiMarkFinishSecondEmitter"));
			Destroy(gameObject);
		}
		if (other.tag == "Vehicle")
			Destroy(other.gameObject);
	}
}
