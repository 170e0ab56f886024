/*
 * Has no fields or methods, so attaching it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class RotateObjects : MonoBehaviour {
}
