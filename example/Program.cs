// The start: a console host that does Unity's part. It registers the scene builders, loads "Menu"
// and turns each typed line into taps, button presses, slider moves, waits and the AR camera
// finding or losing its target, printing what the scripts print.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Vuforia;

public static class Host {
	/// <summary>
	/// Runs Start, then feeds each console line to Command until Application.quitting is set or
	/// ReadLine returns null at end of input.
	/// </summary>
	public static void Main() {
		Start();
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null) Command(line);
	}

	/// <summary>
	/// Resets the quit flag before loading "Menu", so Start can be called again after a quit, as
	/// the tests do.
	/// </summary>
	public static void Start() {
		Escenas.Registrar();
		Application.quitting = false;
		Engine.Load("Menu");
	}

	/// <summary>
	/// Parses with the invariant culture, so "0.5" reads the same on any locale.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Command(string line) {
		// Empty entries are dropped, so a blank line returns without being echoed.
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		Console.WriteLine("> " + line);
		switch (a[0]) {
		case "click":
		case "point":
			Input.mousePosition = new Vector3(F(a[1]), F(a[2]));
			// A click taps for exactly one frame; a point only moves the pointer.
			Input.tapped = a[0] == "click";
			Engine.Frame();
			Input.tapped = false;
			break;
		case "press":
			// Every word between the command and the last one is the object name, so [press,
			// Boton, Jugar, OnClick] finds "Boton Jugar" and sends OnClick.
			var target = Find(string.Join(" ", a.Skip(1).Take(a.Length - 2)));
			var scripts = target == null ? new MonoBehaviour[0] : target.components.OfType<MonoBehaviour>().Where(b => Engine.Has(b, a[a.Length - 1])).ToArray();
			if (scripts.Length == 0) Console.WriteLine("nothing to press");
			foreach (var b in scripts) Engine.Send(b, a[a.Length - 1]);
			Engine.Frame();
			break;
		case "slide":
			Find(a[1]).GetComponent<UISlider>().value = F(a[2]);
			break;
		case "wait":
			for (float t = 0; t < F(a[1]) - 0.001f && !Application.quitting; t += Time.frame) Engine.Frame();
			break;
		case "track":
			Engine.Frame();
			// "found" sets every trackable to TRACKED and anything else sets NOT_FOUND; handlers
			// hear only a change, so repeating a command is silent.
			foreach (var o in Engine.Roots.ToList()) Track(o, a[1] == "found" ? TrackableBehaviour.Status.TRACKED : TrackableBehaviour.Status.NOT_FOUND);
			Engine.Frame();
			break;
		case "load":
			Engine.Load(a[1]);
			break;
		case "show":
			foreach (var o in Engine.Roots.ToList()) Show(o, "");
			break;
		case "quit":
			Application.Quit();
			break;
		default:
			Console.WriteLine("commands: click X Y, point X Y, press OBJECT METHOD, slide OBJECT VALUE, wait SECONDS, track found|lost, load SCENE, show, quit");
			break;
		}
	}

	// An active object by name or by (the end of) its path.
	public static GameObject Find(string name) {
		// The leading "/" keeps matches on whole names: "Menu/Boton" matches "Canvas/Menu/Boton"
		// but "enu/Boton" does not. The first match in Engine.objects wins.
		return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && (o.name == name || ("/" + Path(o)).EndsWith("/" + name)));
	}
	static string Path(GameObject o) {
		return o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;
	}

	static void Track(GameObject o, TrackableBehaviour.Status status) {
		var t = o.GetComponent<TrackableBehaviour>();
		if (t) t.OnTrackerUpdate(status);
		foreach (var c in o.transform.children.ToList()) Track(c.gameObject, status);
	}

	// Every active object with its x/z position and what a player sees or hears of it.
	static void Show(GameObject o, string parent) {
		// Checking activeSelf before recursing hides an inactive object's whole subtree.
		if (!o.activeSelf) return;
		string path = parent + o.name, s = path + " (" + o.transform.position.x.ToString("0.#") + ", " + o.transform.position.z.ToString("0.#") + ")";
		foreach (var c in o.components) {
			if (c is UILabel l) s += " \"" + l.text + "\" " + l.color;
			// The else-if prints a sprite renderer's sprite instead of its material color.
			if (c is SpriteRenderer sr) s += " sprite " + (sr.sprite ? sr.sprite.name : "none");
			else if (c is Renderer r && r.enabled) s += " " + r.material.color;
			if (c is AudioSource au) s += " pitch " + au.pitch + " volume " + au.volume + (au.isPlaying ? " playing" : "");
			if (c is UISlider sl) s += " slider " + sl.value;
			if (c is UnityEngine.UI.Scrollbar sb) s += " bar " + sb.size;
			if (c is Animation an && an.playing != null) s += " playing " + an.playing;
			if (c is Camera cam) s += " " + cam.rect + " size " + cam.orthographicSize;
		}
		Console.WriteLine(s);
		foreach (var c in o.transform.children.ToList()) Show(c.gameObject, path + "/");
	}
}
