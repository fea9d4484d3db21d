/*
 * Its only method, Start, is empty, so it adds no behavior.
 */
using UnityEngine;

public class zijizhuandong : MonoBehaviour {

	void Start () {
		
	}
}
