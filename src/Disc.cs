using UnityEngine;

public class Disc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButton(0)){
			Vector3 mousePos = Input.mousePosition;
			// The z of 20 sets how far in front of the camera the disc sits.
			transform.position = Camera.main.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, 20));

		}

	}
}
