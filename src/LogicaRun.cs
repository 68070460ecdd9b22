/*
 * Picks which spawning method of the Generador on the same object runs each frame, changing the
 * choice each time the Puntos score passes the next of 60 random thresholds.
 */
using UnityEngine;
using System;

public class LogicaRun : MonoBehaviour {

    public int[] intervalos;
    public int intervalo;
    public int elegir;
    public int genero;
    public GameObject Puntos;

    void Awake(){
        Puntos = GameObject.Find("Puntos");
    }

	// Use this for initialization
	void Start () {

        intervalos = new int[60];
        intervalos[0] = 1;


        // Each step adds 8 to 15 (max exclusive), for example 1, 11, 20, so a new choice comes
        // every 8 to 15 points.
        for(int i = 1; i < intervalos.Length; i++){
            intervalos[i] = intervalos[i-1] + UnityEngine.Random.RandomRange(8, 16);

        }

	}
	
	// Update is called once per frame
	void Update () {

        // Only one threshold is consumed per frame; after the 60th, genero keeps its last value
        // for the rest of the run.
        if(intervalo < intervalos.Length && Puntos.GetComponent<Puntos>().puntos >= intervalos[intervalo]){

            // The roll is 1 to 100, so each range's width is the percent chance of that mode.
            elegir = UnityEngine.Random.RandomRange(1, 101);
            if (elegir >= 1 && elegir <= 30)  // Normal: 30
            {
                intervalo++;
                genero = 0;
            }

            else if (elegir >= 31 && elegir <= 50) // Misiles: 20
            {
                intervalo++;
                genero = 1;
            }

            else if (elegir >= 51 && elegir <= 79) // Camino: 29
            {
                intervalo++;
                genero = 2;
            }
            else if (elegir >= 80 && elegir <= 90) // Obstaculos Movibles: 11
            {
                intervalo++;
                genero = 3;
            }
            else if (elegir >= 91 && elegir <= 100) // Movibles y misiles : 10
            {
                intervalo++;
                genero = 4;
            }


        }

        // Runs every frame, including before the first threshold while genero is still 0; the
        // Generador methods spawn only when Create is at or below Pivote.
        switch (genero)
        {
            case 0:

                GetComponent<Generador>().generar();
                break;

            case 1:

                GetComponent<Generador>().generarMisiles();
                break;

            case 2:

                GetComponent<Generador>().generarCaminos();
                break;

            case 3:

                GetComponent<Generador>().generar1();
                break;

            case 4:

                GetComponent<Generador>().generarMovibles();
                break;


        }

	}


}
