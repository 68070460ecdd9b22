/*
 * Holds the saved game data in one instance that survives scene loads, and reads and writes it as
 * a binary file under persistentDataPath. Awake makes the first instance the shared
 * sistemaGuardado, keeps it alive across scenes and turns on Play Games, while later copies
 * destroy themselves. Start loads the file, or sets defaults when there is none, then resets
 * partidas and starts Play Games sign-in. Guardar and Cargar copy each field to and from
 * DatosAGuardar one by one, so a new saved field has to be added to this class, to DatosAGuardar
 * and to both methods.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class SistemaGuardado : MonoBehaviour {

	/// <summary>
	/// Other scripts such as metros and the Start method below read and write the data through this
	/// static instance.
	/// </summary>
	public static SistemaGuardado sistemaGuardado;
	public float RecordMetros;
	public int pet1;
	public int pet2;
	public int pet3;
	public int monedasTotales;
	public bool tuto;
	public int petJuego;
	public int partidas;
	public int partidasTotales;
	public bool VideoTienda;
	public int cuentaVideo;

	public float media;
	public float sumaMetros;
	public string rutaArchivo;


	void Awake()
	{
		rutaArchivo = Application.persistentDataPath + "/datosJuego2.dat";
		// Only the first instance registers and activates Play Games; a second copy entering a
		// later scene is destroyed, so there is only one set of data.
		if (sistemaGuardado == null)
		{
			sistemaGuardado = this;
			DontDestroyOnLoad(gameObject);

			PlayGamesPlatform.DebugLogEnabled = true;
			PlayGamesPlatform.Activate();
		}
		else if (sistemaGuardado != this)
		{
			Destroy(gameObject);
		}
	}
	void Start()
	{
		// finally runs even if Cargar throws, so partidas is still reset and sign-in still starts;
		// the exception then carries on.
		try
		{
			Cargar();
		}
		finally
		{
			sistemaGuardado.partidas = 0;
			((PlayGamesPlatform)Social.Active).Authenticate((bool success) => {});
		}
	}


	void Update()
	{
		// Holds cuentaVideo at 6 or below; a value of 9 set elsewhere is lowered to 6 on the next
		// frame.
		if (sistemaGuardado.cuentaVideo > 6)
		{
			sistemaGuardado.cuentaVideo = 6;
		}
	}

	public void Guardar()
	{
		BinaryFormatter bf = new BinaryFormatter();
		// File.Create replaces any earlier save with the full current state.
		FileStream file = File.Create(rutaArchivo);
		DatosAGuardar datosGuardar = new DatosAGuardar();

		datosGuardar.RecordMetros = RecordMetros;
		datosGuardar.monedasTotales = monedasTotales;
		datosGuardar.pet1 = pet1;
		datosGuardar.pet2 = pet2;
		datosGuardar.pet3 = pet3;
		datosGuardar.petJuego = petJuego;
		datosGuardar.tuto = tuto;
		datosGuardar.partidas = partidas;
		datosGuardar.partidasTotales = partidasTotales;
		datosGuardar.cuentaVideo = cuentaVideo;
		datosGuardar.VideoTienda = VideoTienda;
		datosGuardar.media = media;
		datosGuardar.sumaMetros = sumaMetros;


		bf.Serialize(file, datosGuardar);
		file.Close();
	}

	void Cargar()
	{
		if (File.Exists(rutaArchivo))
		{
			BinaryFormatter bf = new BinaryFormatter();
			// The binder lets only DatosAGuardar be read; any other type in the file throws, and the
			// file is closed all the same.
			bf.Binder = new DatosAGuardarBinder();
			using FileStream file = File.Open(rutaArchivo, FileMode.Open);
			DatosAGuardar datosCargar = (DatosAGuardar)bf.Deserialize(file);

			RecordMetros = datosCargar.RecordMetros;
			monedasTotales = datosCargar.monedasTotales;
			pet1 = datosCargar.pet1;
			pet2 = datosCargar.pet2;
			pet3 = datosCargar.pet3;
			tuto = datosCargar.tuto;
			petJuego = datosCargar.petJuego;
			partidas = datosCargar.partidas;
			partidasTotales = datosCargar.partidasTotales;
			cuentaVideo = datosCargar.cuentaVideo;
			VideoTienda = datosCargar.VideoTienda;
			media = datosCargar.media;
			sumaMetros = datosCargar.sumaMetros;
			file.Close();
		}
		else
		{
			// No save file means a first run: every counter starts at zero, while tuto and
			// VideoTienda start as true.
			RecordMetros = 0;
			monedasTotales = 0;
			pet1 = 0;
			pet2 = 0;
			pet3 = 0;
			petJuego = 0;

			tuto = true;
			partidas = 0;
			partidasTotales = 0;
			cuentaVideo = 0;
			VideoTienda = true;
			media = 0;
			sumaMetros = 0;


		}
	}

}

/// <summary>
/// The serialized form of the save; the field names are what the binary file stores.
/// </summary>
[Serializable]
class DatosAGuardar
{
	public float RecordMetros;
	public int pet1;
	public int pet2;
	public int pet3;
	public int monedasTotales;
	public int petJuego;
	public int partidas;
	public int partidasTotales;
	public int cuentaVideo;
	public bool VideoTienda;
	public float media;
	public float sumaMetros;
	public bool tuto;

}

/// <summary>
/// Allows only DatosAGuardar while reading; the check uses the full type name and ignores the
/// assembly name.
/// </summary>
class DatosAGuardarBinder : SerializationBinder
{
	public override Type BindToType(string assemblyName, string typeName)
	{
		if (typeName == typeof(DatosAGuardar).FullName)
		{
			return typeof(DatosAGuardar);
		}
		throw new SerializationException("Tipo no permitido: " + typeName);
	}
}
