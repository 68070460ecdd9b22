using UnityEngine;

public class Test : MonoBehaviour {

	public string scene;
	public Color myColor;

	void Start () {
		
	}
	
	/// <summary>
	/// Draws a 100 by 30 "Start" button at the top-left that calls Initiate.Fade with scene,
	/// myColor and 0.5f.
	/// </summary>
	void OnGUI () {
		if(GUI.Button(new Rect(0, 0, 100, 30), "Start"))
		{
			Initiate.Fade(scene, myColor, 0.5f);
		}
	}
}
