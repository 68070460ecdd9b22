/*
 * Spawns a pair of side pieces each time the Create marker drops to Pivote's height, then moves
 * Create back to y = 16. The left piece is listaLateral[1] turned -90 degrees and the right piece
 * is listaLateral[0] turned 90 degrees, both at y = 16. A roll from 1 to 10 picks where they go: 1
 * to 5 (half the time) gives a centred gap at ±4.12, 6 to 8 moves both 1 unit left of that, to 3
 * and -5, and 9 to 10 moves them right, to 5 and -3. Each piece is added to listaINI in the
 * LogicaRun2 on Main Camera.
 */
using System.Collections.Generic;
using UnityEngine;

public class modoFlappy : MonoBehaviour {
	public List<GameObject> listaLateral;
	public GameObject Create;
	public GameObject Pivote;
	public GameObject camera;
	public int decision;
	// Use this for initialization

	void Awake()
	{
		Create = GameObject.Find("Create");
		Pivote = GameObject.Find("Pivote");
		camera= GameObject.Find("Main Camera");
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// RandomRange(1, 11) gives 1 to 10 inclusive, so exactly one of the three ranges below
		// matches; the roll happens every frame but is only used on a spawn frame.
		decision = Random.RandomRange(1, 11);

		if (Create.transform.position.y <= Pivote.transform.position.y)
		{
			// The pieces are 8.24 apart here, and 8 apart in both shifted layouts.
			if (decision >= 1&&decision<=5)
			{
				GameObject newEnemy1;
				newEnemy1 = Instantiate(listaLateral[0]);
				newEnemy1.transform.position = new Vector2(4.12f, 16);
				newEnemy1.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
				// Each piece is added to LogicaRun2's listaINI as soon as it is created.
				camera.gameObject.GetComponent<LogicaRun2>().listaINI.Add(newEnemy1);


				GameObject newEnemy2;
				newEnemy2 = Instantiate(listaLateral[1]);
				newEnemy2.transform.position = new Vector2(-4.12f, 16);
				newEnemy2.transform.rotation = Quaternion.Euler(0f, 0f, -90f);
				camera.gameObject.GetComponent<LogicaRun2>().listaINI.Add(newEnemy2);
			}
			if (decision >= 6 && decision <= 8)
			{
				GameObject newEnemy1;
				newEnemy1 = Instantiate(listaLateral[0]);
				newEnemy1.transform.position = new Vector2(3, 16);
				newEnemy1.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
				camera.gameObject.GetComponent<LogicaRun2>().listaINI.Add(newEnemy1);


				GameObject newEnemy2;
				newEnemy2 = Instantiate(listaLateral[1]);
				newEnemy2.transform.position = new Vector2(-5, 16);
				newEnemy2.transform.rotation = Quaternion.Euler(0f, 0f, -90f);
				camera.gameObject.GetComponent<LogicaRun2>().listaINI.Add(newEnemy2);
			}
			if (decision >= 9 && decision <= 10)
			{
				GameObject newEnemy1;
				newEnemy1 = Instantiate(listaLateral[0]);
				newEnemy1.transform.position = new Vector2(5, 16);
				newEnemy1.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
				camera.gameObject.GetComponent<LogicaRun2>().listaINI.Add(newEnemy1);


				GameObject newEnemy2;
				newEnemy2 = Instantiate(listaLateral[1]);
				newEnemy2.transform.position = new Vector2(-3, 16);
				newEnemy2.transform.rotation = Quaternion.Euler(0f, 0f, -90f);
				camera.gameObject.GetComponent<LogicaRun2>().listaINI.Add(newEnemy2);
			}
			// Moving Create back up stops this frame's spawn from repeating until Create drops to
			// Pivote again.
			Create.transform.position = new Vector2(0, 16);

		}
	}
}
