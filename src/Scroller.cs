/*
 * Scrolls this object's material texture at scrollSpeed units per second.
 */
using UnityEngine;

public class Scroller : MonoBehaviour {

	public Vector2 scrollSpeed;

	void Update()
	{
		renderer.material.mainTextureOffset+= scrollSpeed*Time.deltaTime;
	}
}
