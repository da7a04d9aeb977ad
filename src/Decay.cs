using UnityEngine;

public class Decay : MonoBehaviour {

	public float lifeSpan = 2.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Destroy keeps the first scheduled removal, so lifeSpan is counted from the first frame.
		Destroy(gameObject, lifeSpan);
	
	}
}
