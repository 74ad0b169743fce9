/*
 * Title screen. If the display is windowed or smaller than 1920 x 1080, it switches to that
 * full-screen mode, then loops a static sound. Any mouse event, and any key except the listed
 * modifier and print keys, sets the camera animator's Exit trigger. GotoFirstScene loads the Main
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Starter:MonoBehaviour {
	public Animator starterCameraAnim;
	public AudioClip staticSound;

	private AudioSource AudioSource {
		get { return this.GetComponent<AudioSource> (); }
	}

	private void Awake () {
		if (!Screen.fullScreen || Screen.width < 1920 || Screen.height < 1080)
		{
			Screen.fullScreen = true;
			Screen.SetResolution(1920, 1080, true);
		}
	}

	private void Start () {
		// Play starting static sound
		gameObject.AddComponent<AudioSource>();
		// The property looks the component up on every access, so the component must already be
		// added.
		AudioSource.clip = staticSound;
		AudioSource.loop = true;
		AudioSource.playOnAwake = true;
		AudioSource.volume = 1.0f;
		AudioSource.Play ();
	}

	public void GotoFirstScene() {
		SceneManager.LoadScene("Main");
	}
		
	void OnGUI() {
		Event e = Event.current;
		// Mouse events carry KeyCode.None, so they fall through to the default case and also set
		// the trigger.
		if (e.isKey || e.isMouse) {
			switch (e.keyCode) {
			case KeyCode.RightAlt:
			case KeyCode.LeftAlt:
			case KeyCode.RightCommand:
			case KeyCode.LeftCommand:
			case KeyCode.LeftWindows:
			case KeyCode.RightWindows:
			case KeyCode.AltGr:
			case KeyCode.Print:
				break;
			default:
				starterCameraAnim.SetTrigger("Exit");
				break;
			}
		}
	}
}
