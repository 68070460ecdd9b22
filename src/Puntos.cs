/*
 * Keeps the score and speeds up the camera as the score grows. Each obstacle trigger adds to
 * puntos, 1 for tag Obstaculo and 0.5 for Obstaculo1. After each addition the same band table is
 * checked: each score band has its own step, and reaching a whole multiple of that step lowers the
 * camera's Velocidad.speed.y by that band's amount. Bands don't overlap, so one hit changes the
 * speed at most once.
 */
using UnityEngine;

public class Puntos : MonoBehaviour {
	public float puntos;
	public GameObject camera;
	public GameObject Player;

	// Use this for initialization
	void Start () {
		puntos = 1;
		camera = GameObject.Find("Main Camera");
		Player = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		// Any other tag leaves the score and speed unchanged.
		if (col.gameObject.tag == "Obstaculo"||col.gameObject.tag == "Obstaculo1")
		{
			if (col.gameObject.tag=="Obstaculo") {
				puntos = puntos + 1;
				// puntos starts at 1, so in this band only 3 matches: from 1, two Obstaculo hits
				// give 2 and then 3, and 0.35 is taken off speed.y.
				if (puntos <= 5 && puntos >= 0 && puntos % 3 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y -= 0.35f;
				}
				// Scores of 8 and 12 match here; a fractional score such as 7.5 never gives a zero
				// remainder, so it never changes the speed.
				if (puntos <= 12 && puntos >= 6 && puntos % 4 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.5f;
				}
				if (puntos <= 18 && puntos >= 13 && puntos % 2 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.2f;
				}
				if (puntos <= 25 && puntos >= 19 && puntos % 5 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.08f;
				}
				if (puntos <= 35 && puntos >= 26 && puntos % 4 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.1f;
				}
				if (puntos <= 60 && puntos >= 36 && puntos % 6 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.2f;
				}
				if ( puntos >= 61&&puntos<=79 && puntos % 6 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.06f;
				}
				if (puntos >= 80 && puntos % 8 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.03f;
				}
			}
			// A half point can skip a trigger value: from 2.5, an Obstaculo hit gives 3.5, so the
			// step at 3 is never reached.
			if (col.gameObject.tag == "Obstaculo1")
			{
				puntos = puntos + 0.5f;
				if (puntos <= 5 && puntos >= 0 && puntos % 3 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y -= 0.35f;
				}
				if (puntos <= 12 && puntos >= 6 && puntos % 4 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.5f;
				}
				if (puntos <= 18 && puntos >= 13 && puntos % 2 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.2f;
				}
				if (puntos <= 25 && puntos >= 19 && puntos % 5 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.08f;
				}
				if (puntos <= 35 && puntos >= 26 && puntos % 4 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.1f;
				}
				if (puntos <= 60 && puntos >= 36 && puntos % 6 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.2f;
				}
				if ( puntos >= 61&&puntos<=79 && puntos % 6 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.06f;
				}
				if (puntos >= 80 && puntos % 8 == 0)
				{

					camera.GetComponent<Velocidad>().speed.y = camera.GetComponent<Velocidad>().speed.y - 0.03f;
				}
			}
		}
	}
}
