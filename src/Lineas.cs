/*
 * Turns on the VelParx component of the record and average markers once the distance run comes
 * within 40 of each value.
 */
using UnityEngine;

public class Lineas : MonoBehaviour
{

    public GameObject RecordVisual;
    public GameObject BalizaMetros;
    public GameObject Media;


    void Awake()
    {
        RecordVisual = GameObject.Find("RecordVisual");
        BalizaMetros = GameObject.Find("BalizaMetros");
        Media = GameObject.Find("Media");
    }

    // Use this for initialization
    void Start()
    {
        RecordVisual.GetComponent<VelParx>().enabled = false;
        Media.GetComponent<VelParx>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (SistemaGuardado.sistemaGuardado.RecordMetros > 0)
        {
            // With a record of 500, the marker is enabled from 460 metres on; a record of 0 skips
            // this check.
            if (BalizaMetros.GetComponent<metros>().metro + 40 >= SistemaGuardado.sistemaGuardado.RecordMetros)
            {
                RecordVisual.GetComponent<VelParx>().enabled = true;
            }
            else
            {
                RecordVisual.GetComponent<VelParx>().enabled = false;
            }
        }


        // When the record equals the average, the Media marker is left in whatever state it
        // already has.
        if (SistemaGuardado.sistemaGuardado.RecordMetros != SistemaGuardado.sistemaGuardado.media)
        {
            if (BalizaMetros.GetComponent<metros>().metro + 40 >= SistemaGuardado.sistemaGuardado.media)
            {
                Media.GetComponent<VelParx>().enabled = true;
            }
            else
            {
                Media.GetComponent<VelParx>().enabled = false;

            }
        }

    }

}
