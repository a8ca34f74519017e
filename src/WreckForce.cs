using UnityEngine;

public class WreckForce : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A single upward push when the object starts, so it is thrown up once on spawn.
		gameObject.rigidbody.AddForce(Vector3.up*1500);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
