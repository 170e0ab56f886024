/*
 * Unity runs Start as a coroutine, so it can wait before destroying.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MessageMoneyMedium : MonoBehaviour {
	public IEnumerator Start() {
		yield return new WaitForSeconds(1);
		// Destroys the entire GameObject, not just this component.
		Destroy(gameObject);
	}

}
