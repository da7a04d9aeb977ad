/*
 * Counts disc hits on this object, playing a hit sound for each one, and once health reaches zero
 * plays an explosion and shows a restart button that reloads the scene.
 */
using UnityEngine;

public class MCPHeart : MonoBehaviour {

	public AudioClip explode;
	public AudioClip hit;
	public int health = 5;

	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {

		if (health == 0)
		{
			audio.PlayOneShot(explode);
			// Stepping past zero means the explosion plays once and OnGUI starts drawing the
			// button.
			health--;
		}
	}

	void OnCollisionEnter(Collision collision) 
	{
	
		if(collision.gameObject.name == "Disc(Clone)")
		{
			Destroy(collision.gameObject);
			audio.PlayOneShot(hit);
			health--;
		}
	}

	void OnGUI()
	{
		if (health < 0) 
		{
		if (GUI.Button (new Rect ((Screen.width / 2) - 85, (Screen.height / 2) - (100 / 2), 200, 100), "Restart")) 
			{ 
				Application.LoadLevel ("Assignment_3"); 
			}
		}

	}
}
