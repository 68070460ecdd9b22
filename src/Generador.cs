using UnityEngine;
using System.Collections.Generic;
using System;

public class Generador : MonoBehaviour {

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

    public List<GameObject> listaObstaculos;
    public List<GameObject> listaMonedas;
    public List<GameObject> listaMisiles;
    public List<GameObject> listaObsMovibles;

    public GameObject Create;
    public GameObject Pivote;

    public List<GameObject> Obstaculos;

    public List<GameObject> listaCaminos;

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
    }

    public void generar (){   


        if (Create.transform.position.y <= Pivote.transform.position.y)   // Si la pos del create es menor qué la del pivote.
        {
            Y = 12f;
            decision = UnityEngine.Random.Range(0, 3);
            // Elegimos el genero de el objeto [0, 1, 2] Random del 0 al 2.
            switch (decision) // En caso de:
            {
                case 0: // Instanciamos Barrera superior o arriba, según corresponda
                    pos.x = Centro.x;
                    pos.y = Y;
                    break;
                case 1: // Sino instanciamos abajo.
                    pos.x = Centro.x;
                    pos.y = Y;
                    break;

                case 2: // Y decision es igual a 2, instanciamos lasers.
                    lado = UnityEngine.Random.Range(0, 2);


                    if (lado == 0)
                    {
                        pos.x = Izquierda.x;
                        pos.y = Y;

                    }
                    else if (lado == 1)
                    {
                        pos.x = Derecha.x;
                        pos.y = Y;

                    }
                    break;

            }

            

            Instantiate(listaObstaculos[decision], pos, Quaternion.identity);


            decision = UnityEngine.Random.Range(0, 5);

            switch (decision)
            {
                case 4: // En caso de que la decision sea = a 4, no creamos monedas.
                    break;
                case 0: // Sino en caso de que la decision sea 0
                    // Monedas barrera de arriba
                    Instantiate(listaMonedas[decision], new Vector2(UnityEngine.Random.RandomRange(-2.4f, 0.5f), pos.y + 3f), Quaternion.identity); // Creamos en una pos en x entre -2.4 a 0.5, y en la y tres por encima de la barrera.
                    break;
                case 1: // Sino Barrera de abajo
                    Instantiate(listaMonedas[decision], new Vector2(UnityEngine.Random.RandomRange(-2.4f, 2.4f), pos.y + 2.4f), Quaternion.identity);
                    break;
                case 2: // Y si el numero es 2, generamos monedas en el laser
                    Instantiate(listaMonedas[decision], new Vector2(0f, pos.y + 4.2f), Quaternion.identity);
                    break;
                case 3: // Sino monedas sinusoidales
                    Instantiate(listaMonedas[decision], new Vector2(UnityEngine.Random.RandomRange(-1.7f, 1.7f), pos.y + 2.6f), Quaternion.identity);
                    break;
            }


            // movemos el create.
            Create.transform.position = new Vector2(0f, 13f);
            i++;

        }

    }



    public void generar1(){   

         if (Create.transform.position.y <= Pivote.transform.position.y)   // Si la pos del create es menor qué la del pivote.
        {
            Y = UnityEngine.Random.RandomRange(9,12);
            decision = UnityEngine.Random.Range(0, 3);
            // Elegimos el genero de el objeto [0, 1, 2] Random del 0 al 2.
            switch (decision) // En caso de:
            {
                case 0: // Instanciamos Barrera superior o arriba, según corresponda
                    pos.x = Centro.x;
                    pos.y = Y;
                    break;
                case 1: // Sino instanciamos abajo.
                    pos.x = Centro.x;
                    pos.y = Y;
                    break;

                case 2: // Y decision es igual a 2, instanciamos lasers.
                    lado = UnityEngine.Random.Range(0, 2);


                    if (lado == 0)
                    {
                        pos.x = Izquierda.x;
                        pos.y = Y;

                    }
                    else if (lado == 1)
                    {
                        pos.x = Derecha.x;
                        pos.y = Y;

                    }
                    break;

            }

            

            Instantiate(listaObstaculos[decision], pos, Quaternion.identity);

            // movemos el create.
            Create.transform.position = new Vector2(0f, 9f);
            // Incrementamos el numero de obstaculos generados.
            i++;

        }

    }

   public void generarCaminos(){

        if (Create.transform.position.y <= Pivote.transform.position.y)
        // Si la posición del Create supera al pivote.
        {
            Y= 18f; // A la posición Y le nasignamos la ampliación en la pantalla
            decision = UnityEngine.Random.RandomRange(0, 5); // Generamos un número aleatorio desde 0 a 4.

            switch (decision) //En caso de que decission sea igual a:
            {
                case 0: 
                    Instantiate(listaCaminos[decision], new Vector2(1.59f, Y), Quaternion.identity); // Instanciamos según la decission un camino a la derecha.
                    break;
                    
                case 1: 
                    Instantiate(listaCaminos[decision], new Vector2(1f, Y), Quaternion.identity); // Instanciamos el camino izquierda.
                    break;

                case 2: 
                    Instantiate(listaCaminos[decision], new Vector2(-2.8f, Y), Quaternion.identity); // Creamos los 3 caminos.
                    break;

                case 3: 
                    Instantiate(listaCaminos[decision], new Vector2(-2.8f, Y), Quaternion.identity); // Creamos lo caminos
                    break;  

                case 4: 
                    Instantiate(listaCaminos[decision], new Vector2(0f, Y), Quaternion.identity); // Creamos otro.
                    break;            
            }

            Create.transform.position = new Vector2(0, 18f); // Posicionamos el generador de caminos de nuevo en una posición fuera de la pantalla.
            i++; // Incrementamos i.
        }
    
    }


   public void generarMisiles(){

        if (Create.transform.position.y <= Pivote.transform.position.y)   // Si la pos del create es menor qué la del pivote.
        {
            Y = 9f;
            decision = UnityEngine.Random.Range(0, 3);
            // Elegimos el genero de el objeto [0, 1, 2] Random del 0 al 2.
            switch (decision) // En caso de:
            {
                case 0: // Instanciamos Barrera superior o arriba, según corresponda
                    pos.x = Centro.x;
                    pos.y = Y;
                    break;
                case 1: // Sino instanciamos abajo.
                    pos.x = Centro.x;
                    pos.y = Y;
                    break;

                case 2: // Y decision es igual a 2, instanciamos lasers.
                    lado = UnityEngine.Random.Range(0, 2);


                    if (lado == 0)
                    {
                        pos.x = Izquierda.x;
                        pos.y = Y;

                    }
                    else if (lado == 1)
                    {
                        pos.x = Derecha.x;
                        pos.y = Y;

                    }
                    break;

            }

            

            Instantiate(listaObstaculos[decision], pos, Quaternion.identity);


            decision = UnityEngine.Random.Range(0, 5);

            switch (decision)
            {
                case 4: // En caso de que la decision sea = a 4, no creamos monedas.
                    break;
                case 0: // Sino en caso de que la decision sea 0
                    // Monedas barrera de arriba
                    Instantiate(listaMonedas[decision], new Vector2(UnityEngine.Random.RandomRange(-2.4f, 0.5f), pos.y + 3f), Quaternion.identity); // Creamos en una pos en x entre -2.4 a 0.5, y en la y tres por encima de la barrera.
                    break;
                case 1: // Sino Barrera de abajo
                    Instantiate(listaMonedas[decision], new Vector2(UnityEngine.Random.RandomRange(-2.4f, 2.4f), pos.y + 2.4f), Quaternion.identity);
                    break;
                case 2: // Y si el numero es 2, generamos monedas en el laser
                    Instantiate(listaMonedas[decision], new Vector2(0f, pos.y + 4.2f), Quaternion.identity);
                    break;
                case 3: // Sino monedas sinusoidales
                    Instantiate(listaMonedas[decision], new Vector2(UnityEngine.Random.RandomRange(-1.7f, 1.7f), pos.y + 2.6f), Quaternion.identity);
                    break;
            }

            Y = pos.y + 4f;
            decision = UnityEngine.Random.Range(0, 9); // Elegimos de creación de un misil único se va a crear o no.
            switch (decision) {
                case 0:
                    pos.x = Centro.x;
                    pos.y = Y;
                    Instantiate(listaMisiles[0], pos, Quaternion.identity);
                    break;

                case 1:
                    pos.x = Izquierda.x;
                    pos.y = Y;
                    Instantiate(listaMisiles[0], pos, Quaternion.identity);
                    break;

                case 2:
                    pos.x = Derecha.x;
                    pos.y = Y;
                    Instantiate(listaMisiles[0], pos, Quaternion.identity);
                    break;


            }

            Create.transform.position = new Vector2(0f, 14f);
            i++;

        }

    }

    public void generarMovibles(){

        if (Create.transform.position.y <= Pivote.transform.position.y)   // Si la posición del creador es menor que la posición del pivote.
        {
            Y = 9f; // Seleccionamos la ampliación y del creador.
            decision = UnityEngine.Random.Range(0, 4); // Elegimos de manera random un genero de obstáculo movible.
            switch (decision) // En caso de:
            {
                case 0: // En caso de que el genero sea el primero
                    pos.x = Centro.x; // Le asignamos una posición en el eje x -> Centro.
                    pos.y = Y; // Y le asignamos a pos en Y, el valor de Y.
                    break;

                case 1: // En caso de que dicidion sea uno
                    pos.x = Centro.x; // Le asignamos una posición en el eje x -> Centro.
                    pos.y = Y; // Y le asignamos a pos en Y, el valor de Y.
                    break;

                case 2: // En caso de que sea igual a 2
                    pos.x = Izquierda.x; // Le asignamos una posición de x a la izquierda
                    pos.y = Y; // Y le asignamos a Y, el valor de Y
                    break;

                case 3: // En caso de que sea igual a tres
                    pos.x = Derecha.x; // Le asignamos a Pos el valor en x a la derecha
                    pos.y = Y; // Y le asignamos el valor de Y
                    break;

            }

            

            Instantiate(listaObsMovibles[decision], pos, Quaternion.identity); // Instanciamos el obstáculo movible seleccionado aleatórieomente.


            Y = pos.y + 4f; // Le asignamos a Y, lo que vale pos más 4.
            decision = UnityEngine.Random.Range(0, 9); // Seleccionamos si se creará un misil.

            switch (decision) // En caso de que creemos un misil
            {
                case 0: // En caso de que la decisión sea igual a 0.
                    pos.x = Centro.x; // Le asignamos a pos en x un el valor de centro.
                    pos.y = Y; // Y a y, el valor de Y.
                    Instantiate(listaMisiles[0], pos, Quaternion.identity); // Instanciamos el misil según estos datos.
                    break;

                case 1: // En caso de que sea 1.
                    pos.x = Izquierda.x; // Le asignamos a pos en X. Izquierda.
                    pos.y = Y; // A y le asignamos Y
                    Instantiate(listaMisiles[0], pos, Quaternion.identity); // Instanciamos el misil según estus datos.
                    break;

                case 2: // En caso de que sea 2
                    pos.x = Derecha.x; // Le asignamos a pos en X, derecha.
                    pos.y = Y; // A el eje Y de pos le asignamos a Y.
                    Instantiate(listaMisiles[0], pos, Quaternion.identity); // Instanciamos el misil con estos datos.
                    break;


            }

            Create.transform.position = new Vector2(0f, 14f); // Le asignamos a la posición del generador un valor.
            i++; // Incrementamos la i.

        }

    }

}
