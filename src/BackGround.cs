/*
 * Scales this object to fill the camera view once, at Start. Three viewport corners on the near
 * clip plane give the visible width and height in world units, and Resize divides these by 12.5
 * and 8 to set the local scale.
 */
using UnityEngine;

public class BackGround : MonoBehaviour {

	public Vector3 LeftCorner;
	public Vector3 RightCorner;
	public Vector3 Height;

	public float ResWidth;
	public float ResHeight;

	
	// Use this for initialization
	void Start () {
		LeftCorner = Camera.main.ViewportToWorldPoint(new Vector3 (0,0,Camera.main.nearClipPlane));
		RightCorner = Camera.main.ViewportToWorldPoint(new Vector3 (1,0,Camera.main.nearClipPlane));
		Height = Camera.main.ViewportToWorldPoint(new Vector3 (1,1,Camera.main.nearClipPlane));

		ResWidth = (RightCorner - LeftCorner).magnitude;
		ResHeight = (Height - RightCorner).magnitude;

		Resize();
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void Resize() {

		// For example, a view 25 units wide and 16 high gives a scale of (2, 2). Assigning a
		// Vector2 sets the z scale to 0.
		this.transform.localScale = new Vector2(ResWidth / 12.5f, ResHeight / 8f);
		print("ResWidth :" + ResWidth  + "ResHeight:" + ResHeight);
	}
	
}
