using UnityEngine;

public class TunnelTrigger : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only logs; the tunnel is moved by TunnelLoop.
	/// </summary>
	void OnTriggerEnter(Collider Obj) {
		if(Obj.tag == "TunnelTrigger")
			print ("Tunner Triggerd");
		
	}
}
