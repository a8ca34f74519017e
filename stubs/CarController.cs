// Stand-in for the sample-assets CarController: drives the car's Rigidbody from a steer and an
// accel value. Forward speed grows by accel × acceleration × deltaTime within [0, topSpeed];
// sideways speed is steer × steeringSpeed, stopped where a step would pass the tunnel's walls at
// x = ±wall; the wheels keep the car on the road (no vertical speed).
using UnityEngine;

public class CarController : MonoBehaviour
{
	public float acceleration = 1.5f;
	public float topSpeed = 60;
	public float steeringSpeed = 10;
	public float wall = 3.5f;

	/// <summary>The body's speed in m/s.</summary>
	public float CurrentSpeed { get { return rigidbody.velocity.magnitude; } }

	public void Move(float steer, float accel)
	{
		Vector3 v = rigidbody.velocity;
		v.z = Mathf.Clamp(v.z + accel * acceleration * Time.deltaTime, 0, topSpeed);
		v.x = Mathf.Clamp(steer, -1, 1) * steeringSpeed;
		float x = transform.position.x + v.x * Time.deltaTime;
		if (x > wall || x < -wall) v.x = 0;
		v.y = 0;
		rigidbody.velocity = v;
	}
}
