using System;
using System.IO;
using UnityEngine;
using Vuforia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the host afresh and drives it with the host's own commands. The engine is
// static, so the saved game and the scripts' static flags are cleared first.
public abstract class Juego {
	protected Juego() {
		PlayerPrefs.DeleteAll();
		ComenzarJuego.RayPause = false;
		DefaultTrackableEventHandler.InTarget = false;
		Run();
	}

	protected static string Run(params string[] comandos) {
		var salida = new StringWriter();
		TextWriter antes = Console.Out;
		Console.SetOut(salida);
		try {
			if (comandos.Length == 0) Host.Start();
			foreach (string c in comandos) Host.Command(c);
		} finally {
			Console.SetOut(antes);
		}
		return salida.ToString();
	}

	protected static GameObject O(string nombre) { return Host.Find(nombre); }
	protected static T C<T>(string nombre) { return Host.Find(nombre).GetComponent<T>(); }
}
