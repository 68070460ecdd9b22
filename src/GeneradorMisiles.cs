using UnityEngine;
using System.Collections.Generic;
using System;

public class GeneradorMisiles : MonoBehaviour {

    public Vector2 Derecha;
    public Vector2 Izquierda;
    public Vector2 Centro;
    public float Y;
    public int i;
    public int decision;
    public int lado;
    public Vector2 pos;
    public int pos1;
    public int pos2;
    public float Xmon;
    public float Ymon;

    public List<GameObject> listaMisiles;

    public GameObject Create;
    public GameObject Pivote;

    public List<GameObject> Misiles;



    public int random;


    void Awake()
    {
        Create = GameObject.Find("Create");
        Pivote = GameObject.Find("Pivote");
    }
    // Use this for initialization
    void Start()
    {
        Derecha.x = 2f;
        Izquierda.x = -2f;
        Centro.x = 0f;

        i = 0;     
    }

    // Update is called once per frame
    void Update()
    {

            generar();

    }

    void generar (){   

         if (Create.transform.position.y <= Pivote.transform.position.y)   // Si la pos del create es menor qué la del pivote.
        {
            Y = 9f;
            decision = UnityEngine.Random.Range(0, 3);
            // Elegimos la posición del misil [0, 1, 2] Random del 0 al 2.
            switch (decision) // En caso de:
            {
                case 0: // Misil en el centro.
                    pos.x = Centro.x;
                    pos.y = Y;
                    break;
                

                case 1: // Misil a la izquierda.
                    pos.x = Izquierda.x;
                    pos.y = Y;
                    break;

                case 2: // Misil a la derecha.
                    pos.x = Derecha.x;
                    pos.y = Y;
                    break;

            }

            

            Instantiate(listaMisiles[0], pos, Quaternion.identity);

            // movemos el create.
            Create.transform.position = new Vector2(0f, 13f);
            i++;

        }

    }
}
