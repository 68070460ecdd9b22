using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Covers the screen with fadeColor, its alpha rising by fadeDamp a second. Once opaque it loads
/// fadeScene, fades back out and destroys itself. Initiate.Fade sets the fields and start.
/// </summary>
public class Fader : MonoBehaviour {

	public bool start;
	public float fadeDamp;
	public string fadeScene;
	public Color fadeColor;
	float alpha;
	bool cargada;

	void Start () {
		// The overlay outlives the scene it fades from.
		DontDestroyOnLoad (gameObject);
	}

	// Unity calls OnGUI more than once a frame, so the alpha steps here and OnGUI only draws.
	void Update () {
		if (!start) {
			return;
		}
		if (!cargada) {
			alpha = alpha + fadeDamp * Time.deltaTime;
			if (alpha >= 1) {
				alpha = 1;
				cargada = true;
				SceneManager.LoadScene (fadeScene);
			}
		} else {
			alpha = alpha - fadeDamp * Time.deltaTime;
			if (alpha <= 0) {
				start = false;
				Destroy (gameObject);
			}
		}
	}

	void OnGUI () {
		if (!start) {
			return;
		}
		fadeColor.a = alpha;
		GUI.color = fadeColor;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
