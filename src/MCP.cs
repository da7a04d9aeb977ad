using UnityEngine;

public class MCP : MonoBehaviour {

	public GameObject heart;
	public Material mcp;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		MCPHeart mcpHeart = heart.GetComponent<MCPHeart>();

		// Blue once health is below 1, red while it is positive; never both in one frame.
		if (mcpHeart.health < 1) 
		{
			mcp.SetColor("_Color", Color.blue);
		}
		if (mcpHeart.health > 0)
		{
			mcp.SetColor("_Color", Color.red);
		}

	}
}
