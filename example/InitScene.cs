// The init scene (the first one): the camera that fits the screen, and TouchToStart, which takes
// taps once the intro has played (its event comes after 1 s) and then loads the menu.
using UnityEngine;

/// <summary>Sends a message to its own object once, the given seconds after the scene loaded, as
/// an animation event at the end of a clip does.</summary>
public class SendAfter : MonoBehaviour
{
	public string message;
	public float seconds;
	float start;

	void Awake() => start = Time.time;

	void Update()
	{
		if (Time.time - start < seconds - 0.001f) return;
		SendMessage(message);
		enabled = false;
	}
}

public static partial class Scenes
{
	public static void Init()
	{
		// The engine gives a camera the screen's aspect; MyCameraAndroidScreenRes then fits it.
		var cam = Obj("MainCamera", null, "MainCamera");
		var camera = cam.Add<Camera>(c => c.aspect = (float)Screen.width / Screen.height);
		cam.Add<MyCameraAndroidScreenRes>(r => r.cameraGames = new[] { camera });
		var touch = Button("TouchToStart");
		touch.collider.enabled = false;
		touch.Add<MyCheckDeviceType>(d => d.col = touch.collider);
		touch.Add<MyInitTouchBtn>();
		touch.Add<SendAfter>(s => { s.message = "EnableCollider"; s.seconds = 1f; });
	}
}
