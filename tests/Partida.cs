/*
 * Each test launches the game afresh, with a PlayerPrefs file of its own, on the levels that the
 * example registers; it taps by name and lets the game settle. The engine's stand-in is one static
 * world, so the tests don't run in parallel.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Partida : IDisposable {

	readonly string prefs = Path.Combine(Path.GetTempPath(), "loteria-" + Guid.NewGuid() + ".txt");
	protected readonly StringWriter log = new StringWriter();

	protected Partida() {
		Console.SetOut(log);
		Niveles.Registrar();
	}

	public void Dispose() {
		File.Delete(prefs);
	}

	protected void Arrancar() {
		Host.Launch(prefs);
	}

	// Starts, or restarts, the game and lets it settle.
	protected void Lanzar() {
		Arrancar();
		Host.Settle();
	}

	// Restarts the game into a level through the saved NextStage, as the game itself goes there.
	protected void Lanzar(string nivel) {
		Lanzar();
		PlayerPrefs.SetString("NextStage", nivel);
		Lanzar();
	}

	protected static void Tap(string name) {
		Assert.True(Host.Tap(name), name);
		Host.Settle();
	}

	protected static GameObject Find(string name) {
		return Host.Find(name);
	}

	protected static T Find<T>(string name) where T : Component {
		return Host.Find(name).GetComponent<T>();
	}

	protected static ManagerCartas Tabla(int tabla) {
		return Find<ManagerCartas>(tabla == 1 ? "Main Camera" : "Tabla" + tabla);
	}

	protected static AdMobPlugin Admob {
		get { return AdMobileActivate._AdmobileActivate.admob; }
	}
}
