// Stand-in for TBDragOrbit (the touch orbit camera): while enabled and button 0 is held, the
// pointer's sideways movement turns its object about the up axis.
using UnityEngine;

public class TBDragOrbit : MonoBehaviour
{
	public float degreesPerPixel = 0.25f;
	float lastX;

	void Update()
	{
		if (Input.GetMouseButtonDown(0)) lastX = Input.mousePosition.x;
		if (Input.GetMouseButton(0))
		{
			transform.Rotate(new Vector3(0, (Input.mousePosition.x - lastX) * degreesPerPixel, 0));
			lastX = Input.mousePosition.x;
		}
	}
}
