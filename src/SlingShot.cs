/*
 * Throws a disc on mouse release, using the reversed press-to-release drag, scaled by multiplier,
 * as an impulse on a projectile spawned beside this object.
 */
using UnityEngine;

public class SlingShot : MonoBehaviour {

	public Rigidbody projectile;
	public float multiplier = 1.0f;
	private Rigidbody thrownDisc;

	private Vector3 start;
	private Vector3 end;

	public AudioClip disc;


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			start = Input.mousePosition;
		}
		if(Input.GetMouseButtonUp(0))
		{
			end = Input.mousePosition;
			// A press at (100,100) and a release at (50,70) give a force of (50,30,0).
			Vector3 force = (start - end);

			thrownDisc = Instantiate(projectile, transform.position + new Vector3(2,1,0), Quaternion.identity) as Rigidbody;
			audio.PlayOneShot(disc);
			thrownDisc.AddForce(force*multiplier, ForceMode.Impulse);
		}
	
	}
}
