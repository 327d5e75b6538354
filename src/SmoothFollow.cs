using UnityEngine;

/// <summary>
/// Follows the target on the vertical axis only; x and z are left alone.
/// </summary>
public class SmoothFollow : MonoBehaviour {	
	
	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
 
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
 
		void LateUpdate () {
			// Early out if we don't have a target
		if (!target)
		return;
 
		float wantedHeight = target.position.y + height;

		float currentHeight = transform.position.y;

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		// Set the height of the camera
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
	}
}
