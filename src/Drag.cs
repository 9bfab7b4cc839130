/*
 * Moves its object to the world point under the mouse while dragged, keeping its depth.
 */
using UnityEngine;
using System.Collections;

public class Drag : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
