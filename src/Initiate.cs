/*
 * Starts a scene fade by creating a Fader object configured with the target scene, colour and
 * damping.
 */
using UnityEngine;

public static class Initiate 
{
	static public void Fade(string scene, Color col, float damp)
	{
		GameObject g = new GameObject();
		g.name = "Fader";
		g.AddComponent<Fader>();
		Fader f = g.GetComponent<Fader>();

		f.fadeDamp = damp;
		f.fadeScene = scene;
		f.fadeColor = col;
		f.start = true;
	}
}
