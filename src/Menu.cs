using UnityEngine;

public class Menu : MonoBehaviour {

	/// <summary>
	/// Set in the Inspector; no code here reads it.
	/// </summary>
	public int menuNumber;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}
}
