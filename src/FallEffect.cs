using UnityEngine;

/// <summary>
/// Sends a removed bubble off at initialAngle degrees and initialVelocity units a second, pulls it
/// down by gravity, and destroys it once it is below lowerLimit.
/// </summary>
public class FallEffect : MonoBehaviour
{
	public float gravity;
	public float initialAngle;
	public float initialVelocity;
	public float lowerLimit;

	Vector3 _velocity;

	void Start()
	{
		_velocity = new Vector3(Mathf.Cos(initialAngle * Mathf.Deg2Rad), Mathf.Sin(initialAngle * Mathf.Deg2Rad), 0) * initialVelocity;
	}

	void Update()
	{
		_velocity.y -= gravity * Time.deltaTime;
		transform.position = transform.position + _velocity * Time.deltaTime;
		if (transform.position.y < lowerLimit)
		{
			Destroy(gameObject);
		}
	}
}
