using UnityEngine;

public class MCPHead : MonoBehaviour {

	public GameObject heart;
	public Material mcp;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		MCPHeart mcpHeart = heart.GetComponent<MCPHeart>();
		
		// Switches to blue only once health drops below 1 and never switches back.
		if (mcpHeart.health < 1) 
		{
			mcp.SetColor("_Color", Color.blue);
			renderer.material = mcp;
		}
	
	}
}
