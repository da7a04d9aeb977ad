using UnityEngine;

public class Rotate : MonoBehaviour {

	public float rotationSpeed = .5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates a fixed step per frame around the world origin, so speed depends on frame rate.
		transform.RotateAround(Vector3.zero, Vector3.down, rotationSpeed);
	}
}
