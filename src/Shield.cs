/*
 * Makes a shield fade as disc hits lower its health, then plays a derez sound and destroys the
 * shield once health reaches zero.
 */
using UnityEngine;

public class Shield : MonoBehaviour {

	public AudioClip derez;
	public AudioClip hit;
	public int health = 5;
	/// <summary>
	/// Alpha drops by 0.2 for each health point lost, from fully opaque at 5 down to 0.2 at 1; any
	/// other health value leaves the colour unchanged.
	/// </summary>
	Color color1 = new Color(0.5f, 0.5f, 0.5f, 1f);
	Color color2 = new Color(0.5f, 0.5f, 0.5f, 0.8f);
	Color color3 = new Color(0.5f, 0.5f, 0.5f, 0.6f);
	Color color4 = new Color(0.5f, 0.5f, 0.5f, 0.4f);
	Color color5 = new Color(0.5f, 0.5f, 0.5f, 0.2f);

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (health == 5)
		{
			renderer.material.SetColor ("_Color", color1);
		}
		if (health == 4)
		{
			renderer.material.SetColor ("_Color", color2);
		}
		if (health == 3)
		{
			renderer.material.SetColor ("_Color", color3);
		}
		if (health == 2)
		{
			renderer.material.SetColor ("_Color", color4);
		}
		if (health == 1)
		{
			renderer.material.SetColor ("_Color", color5);
		}
		if (health == 0)
		{
			// PlayClipAtPoint uses its own temporary source, so the sound keeps playing after this
			// object is destroyed.
			AudioSource.PlayClipAtPoint(derez, transform.position);
			Destroy(gameObject);
			health--;
		}

	}

	void OnCollisionEnter(Collision collision) 
	{
		if(collision.gameObject.name == "Disc(Clone)")
		{
			audio.PlayOneShot(hit);
			Destroy(collision.gameObject);
			health--;
		}
	}
}
