using UnityEngine;

public class MCPCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision collision)
	{
		// Matches only instantiated discs by clone name; renaming the prefab stops this.
		if(collision.gameObject.name == "Disc(Clone)")
		{
			Destroy(collision.gameObject);
		}
	}
}
