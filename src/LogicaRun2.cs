/*
 * Chooses which obstacle pattern the run generates from the distance held by the metros component
 * on the BalizaMetros object, then spawns track prefabs or switches the other generator components
 * to match. Distance is checked against a ladder of thresholds. Each time it passes the next one,
 * a new mode is rolled into genero and the ladder index advances. The chosen mode keeps running
 * every frame until the next roll. The three spawn methods share one gate: they place pieces only
 * when Create's y is at or below Pivote's, then lift Create to the spawn height.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class LogicaRun2 : MonoBehaviour {

	/// <summary>
	/// Collects every instance spawned by relax, relax1 and frenetico.
	/// </summary>
	public List<GameObject> listaINI;
	public List<GameObject> listaTrack;
	public List<GameObject> listaTrack1;
	public List<GameObject> listaTrack2;
	public GameObject Create;
	public GameObject Pivote;
	public GameObject camera;
	public GameObject Collider;
	public GameObject Collider1;
	public GameObject DestroyPortales;
	/// <summary>
	/// Last random value drawn by a spawn method; in frenetico it picks a layout rather than a
	/// prefab.
	/// </summary>
	public int decision;
	public int[] intervalos;
	/// <summary>
	/// Index of the next distance threshold in intervalos; it advances by one on each roll.
	/// </summary>
	public int intervalo;
	public int elegir;
	/// <summary>
	/// Current mode, 0 to 5, read by the switch in Logica on every frame. It starts at 0, so relax
	/// runs until the first roll, and the first roll needs the distance to exceed intervalos[0],
	/// which is 0.
	/// </summary>
	public int genero;
	public GameObject Puntos;
	public GameObject Metros;

	void Awake(){

		Create = GameObject.Find ("Create");
		Pivote = GameObject.Find ("Pivote");
		camera = GameObject.Find ("Main Camera");
		Puntos = GameObject.Find ("Puntos");
		Collider = GameObject.Find ("Collider");
		Collider1 = GameObject.Find ("Collider1");
		DestroyPortales = GameObject.Find("DestroyPortales");
		Metros = GameObject.Find ("BalizaMetros");

	}
	// Use this for initialization
	void Start () {
	
		// Entry i is 100 × i, giving thresholds 0, 100, 200 up to 19900; for example intervalos[5]
		// is 500.
		intervalos = new int[200];
		intervalos [0] = 0;

		for(int i = 1 ; i < 200 ; i++){
			intervalos [i] = intervalos [i - 1] + 100;
		}
			

	}
	
	// Update is called once per frame
	void Update(){
		Logica ();
	}
	
	public void Logica(){
		

		// Opening band, up to 500. The integer roll gives 1 to 100, and every value lands in the
		// single branch, so crossing a threshold here always sets mode 5. Example: metro 250 with
		// intervalo 2 (threshold 200) gives genero 5 and intervalo 3, and the next roll waits for
		// metro above 300.
		if(Metros.GetComponent<metros>().metro >= 0f && Metros.GetComponent<metros>().metro <= 500f && Metros.GetComponent<metros>().metro > intervalos[intervalo]){
			elegir = UnityEngine.Random.RandomRange (1, 101); // relax1
		
			if(elegir >=1 && elegir <=100){
				intervalo++;
				genero = 5;
			}
		}

		// 30% mode 2, 30% mode 1, 40% mode 0; every roll falls in some branch, so intervalo always
		// advances.
		if(Metros.GetComponent<metros>().metro >= 501f && Metros.GetComponent<metros>().metro <= 1300f && Metros.GetComponent<metros>().metro > intervalos[intervalo]){
			elegir = UnityEngine.Random.RandomRange (1, 101);
			if(elegir >=1 && elegir <=30){ // movibles2
				intervalo++;
				genero = 2;
			}
			else if(elegir >= 31 && elegir <= 60){ // movibles
				intervalo++;
				genero = 1;
			}
			else if(elegir >=61 && elegir <=100){ // relax
				intervalo++;
				genero = 0;
			}
		}

		// 40% mode 2, 60% mode 0.
		if(Metros.GetComponent<metros>().metro >= 1301f && Metros.GetComponent<metros>().metro <= 1700f && Metros.GetComponent<metros>().metro > intervalos[intervalo]){
			elegir = UnityEngine.Random.RandomRange (1, 101);
			if(elegir >=1 && elegir <=40){ // movibles2
				intervalo++;
				genero = 2;
			}
			else if(elegir >= 41 && elegir <= 100){ // relax
				intervalo++;
				genero = 0;
			}
		}

		// No roll in this band: every threshold crossed sets mode 4.
		if(Metros.GetComponent<metros>().metro >= 1701f && Metros.GetComponent<metros>().metro <= 2000f && Metros.GetComponent<metros>().metro > intervalos[intervalo]){
			intervalo++;
			genero = 4;
		}

		// Open-ended band: 40% mode 4, 60% mode 3.
		if(Metros.GetComponent<metros>().metro >= 2001f && Metros.GetComponent<metros>().metro > intervalos[intervalo]){
			elegir = UnityEngine.Random.RandomRange (1, 101);
			if(elegir >=1 && elegir <=40){ // frenetico
				intervalo++;
				genero = 4;
			}
			else if(elegir >= 41 && elegir <= 100){ // flappy
				intervalo++;
				genero = 3;
			}
		}

		// Modes 0, 4 and 5 spawn through this class and disable GeneradorObsMovibles, Portales and
		// modoFlappy. Modes 1 and 2 call a GeneradorObsMovibles generator every frame. Mode 3
		// leaves only modoFlappy enabled.
		switch(genero){
		case 0:
			relax ();
			GetComponent<GeneradorObsMovibles> ().enabled = false;
			GetComponent<Portales> ().enabled = false;
			GetComponent<modoFlappy> ().enabled = false;
			break;

		case 1:
			GetComponent<GeneradorObsMovibles> ().generar1 ();
			GetComponent<Portales> ().enabled = false;
			GetComponent<modoFlappy> ().enabled = false;
			break;

		case 2:
			GetComponent<GeneradorObsMovibles> ().generar ();
			GetComponent<Portales> ().enabled = false;
			GetComponent<modoFlappy> ().enabled = false;
			break;

		case 3:
			GetComponent<GeneradorObsMovibles> ().enabled = false;
			GetComponent<Portales> ().enabled = false;
			GetComponent<modoFlappy> ().enabled = true;
			break;

		case 4:
			frenetico ();
			GetComponent<GeneradorObsMovibles> ().enabled = false;
			GetComponent<Portales> ().enabled = false;
			GetComponent<modoFlappy> ().enabled = false;
			break;

		case 5:
			relax1 ();
			GetComponent<GeneradorObsMovibles> ().enabled = false;
			GetComponent<Portales> ().enabled = false;
			GetComponent<modoFlappy> ().enabled = false;
			break;
		}
	}

	public void relax(){

		// Lifting Create to the spawn height after placing a chunk closes this gate until Create
		// is again at or below Pivote.
		if(Create.transform.position.y <= Pivote.transform.position.y){
			// relax
			decision = UnityEngine.Random.RandomRange(0,23);
			// The integer RandomRange excludes its upper bound, so decision is 0 to 22 and
			// listaTrack needs at least 23 prefabs.
			listaINI.Add(Instantiate(listaTrack[decision], new Vector2(0,30), Quaternion.identity));
			Create.transform.position = new Vector2 (0, 30);
		}

	}
	public void relax1(){

		if(Create.transform.position.y <= Pivote.transform.position.y){
			// relax
			decision = UnityEngine.Random.RandomRange(0,11);
			// decision is 0 to 10, so listaTrack1 needs at least 11 prefabs; chunks here spawn at
			// y 35 instead of 30.
			listaINI.Add(Instantiate(listaTrack1[decision], new Vector2(0,35), Quaternion.identity));
			Create.transform.position = new Vector2 (0, 35);
		}

	}
	public void frenetico(){

		if(Create.transform.position.y <= Pivote.transform.position.y){

			// Picks one of three layouts. Each layout then draws which of prefabs 0, 2 or 3 goes
			// beside prefab 1, so listaTrack2 needs at least four entries.
			decision = UnityEngine.Random.RandomRange (0, 3);

			switch (decision) {
			case 0:
				
				switch (UnityEngine.Random.RandomRange (0, 3)) {
				case 0:
					// Layout 0: two pieces 2 units apart, at x -1.56 and 0.44.
					listaINI.Add(Instantiate(listaTrack2[0], new Vector2(-1.56f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(0.44f,12), Quaternion.identity));
					break;
				case 1:
					listaINI.Add(Instantiate(listaTrack2[2], new Vector2(-1.56f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(0.44f,12), Quaternion.identity));
					break;
				case 2:
					listaINI.Add(Instantiate(listaTrack2[3], new Vector2(-1.56f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(0.44f,12), Quaternion.identity));
					break;
				}

				break;

			case 1:

				switch (UnityEngine.Random.RandomRange (0, 3)) {
				case 0:
					// Layout 1: prefab 1 on both sides at x 2.1 and -2.1, with the drawn prefab in
					// the middle at 0.1.
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(2.1f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(-2.1f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[0], new Vector2(0.1f,12), Quaternion.identity));
					break;
				case 1:
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(2.1f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(-2.1f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[2], new Vector2(0.1f,12), Quaternion.identity));
					break;
				case 2:
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(2.1f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(-2.1f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[3], new Vector2(0.1f,12), Quaternion.identity));				
					break;
				}

				break;

			case 2:

				switch (UnityEngine.Random.RandomRange (0, 3)) {
				case 0:
					// Layout 2: pieces at x 1.76 and -0.24.
					listaINI.Add(Instantiate(listaTrack2[0], new Vector2(1.76f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(-0.24f,12), Quaternion.identity));
					break;
				case 1:
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(1.76f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[2], new Vector2(-0.24f,12), Quaternion.identity));
					break;
				case 2:
					listaINI.Add(Instantiate(listaTrack2[1], new Vector2(1.76f,12), Quaternion.identity));
					listaINI.Add(Instantiate(listaTrack2[3], new Vector2(-0.24f,12), Quaternion.identity));
					break;
				}

				break;
			}


			// Every piece of a layout shares y 12, lower than the 30 and 35 used by relax and
			// relax1.
			Create.transform.position = new Vector2 (0, 12);

		}

	}
}
