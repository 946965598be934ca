/*
 * Spins the object around the world Y axis at 100 degrees per second.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
	private Vector3 angle;

	private void Start()
	{
		angle = base.transform.eulerAngles;
	}
	private void Update()
	{
		angle.y += Time.deltaTime * 100f;
		base.transform.eulerAngles = angle;
	}
}
