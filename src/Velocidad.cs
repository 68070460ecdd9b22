using UnityEngine;
using UnityEngine.Experimental.Director;
using UnityEngine.UI;

/// <summary>
/// Holds the scroll speed; Puntos lowers speed.y as the score rises.
/// </summary>
public class Velocidad : MonoBehaviour
{
    public Vector2 speed;
    public Text Vel;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
