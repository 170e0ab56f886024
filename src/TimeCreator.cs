/*
 * Holds spawn settings only: prefabs, a quantity and an interval.
 */
using UnityEngine;

[System.Serializable]
public class TimeCreator : MonoBehaviour {

	public GameObject[] @object;
	public int objectQTY = 1;
	public float interval = 1.0f;
}
