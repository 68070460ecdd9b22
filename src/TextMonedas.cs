/*
 * Each frame shows the saved coin total and the distance record from the SistemaGuardado on the
 * object named EstadoJuego, found in Awake; "f0" rounds the record to a whole number, so 152.6
 * shows as 153.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextMonedas : MonoBehaviour
{
    public Text Moneda;
    public Text RecordMetros;
    public GameObject EstadoJuego;

    void Awake()
    {

        EstadoJuego = GameObject.Find("EstadoJuego");
    }
    // Update is called once per frame
    void Update ()
    {


        Moneda.text = EstadoJuego.GetComponent<SistemaGuardado>().monedasTotales.ToString();
        RecordMetros.text = EstadoJuego.GetComponent<SistemaGuardado>().RecordMetros.ToString("f0");
    }
}
