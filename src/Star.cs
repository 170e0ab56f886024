/*
 * Grows the object by 1 per second on every axis and destroys it 0.12 s after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Star : MonoBehaviour {
	IEnumerator Start () {
		yield return new WaitForSeconds(0.12f);
		Destroy(gameObject);
	}
	/// <summary>
	/// Over its 0.12 s life a unit-scale object grows to about 1.12.
	/// </summary>
	void Update(){
		var newScale = transform.localScale;
		newScale.x = transform.localScale.x  + 1 * Time.deltaTime;
		transform.localScale = newScale;
		newScale = transform.localScale;
		newScale.y = transform.localScale.y  + 1 * Time.deltaTime;
		transform.localScale = newScale;
		newScale = transform.localScale;
		newScale.z = transform.localScale.z  + 1 * Time.deltaTime;
		transform.localScale = newScale;
	}
}
