/*
 * The game's levels, built as the engine would load them: the project's own classes with the field
 * values that each level holds. Sprites and sounds are blank placeholders with names.
 */
using UnityEngine;

public static class Niveles {

	/// <summary>
	/// One clip serves as every button's tap sound. The first call to Boton makes it, and all later
	/// calls reuse it, across levels too, since the field is static.
	/// </summary>
	static AudioClip tap;

	/// <summary>
	/// Registration order fixes each level's index, so Loading is index 0 and is the level
	/// Host.Launch starts with. The four Tabla levels share one builder, given 1 to 4 tables.
	/// </summary>
	public static void Registrar() {
		Host.Register("Loading", Loading);
		Host.Register("Main", Menu);
		Host.Register("Tabla01", () => Tablas(1));
		Host.Register("Tabla02", () => Tablas(2));
		Host.Register("Tabla03", () => Tablas(3));
		Host.Register("Tabla04", () => Tablas(4));
		Host.Register("Mazo", Mazo);
	}

	static void Loading() {
		GameObject admob = new GameObject("Admob");
		admob.tag = "Admob";
		// Fields set right after AddComponent are in place before Awake, in this builder and in
		// the others, because Host wakes a level's active behaviours only after its builder
		// returns.
		admob.AddComponent<AdMobileActivate>().isPayedVersion = false;
		GameObject orientation = new GameObject("Orientation");
		orientation.AddComponent<OrientationScreen>().ApplyOrientarion = true;
		orientation.AddComponent<NeverSleep>();
	}

	static void Menu() {
		Camara();
		// The same two sprites go to the SoundChecker and to the Sonido button, which also share
		// the AudioSource and one SpriteRenderer.
		Sprite on = new Sprite { name = "SonidoOn" }, off = new Sprite { name = "SonidoOff" };
		GameObject musica = new GameObject("Musica");
		SoundChecker checker = musica.AddComponent<SoundChecker>();
		checker.AudioL = musica.AddComponent<AudioSource>();
		checker.AudioOn = on;
		checker.AudioOff = off;
		Button sonido = Boton("Sonido", Button.ButtonOption.Sonido, null);
		sonido.AudioL = checker.AudioL;
		sonido.AudioOn = on;
		sonido.AudioOff = off;
		sonido.Spprite = checker.Spprite = sonido.gameObject.AddComponent<SpriteRenderer>();
		Button mazo = Boton("IrAMazo", Button.ButtonOption.IrAMazo, null);
		Button crear = Boton("CrearTabla", Button.ButtonOption.CrearTablaButton, null);
		crear.ApplyDelayStage = true;
		crear.BotnesADesactivar = new Button[] { sonido, mazo };
		crear.CantidadTablasPopUp = new GameObject("CantidadTablas");
		// Four buttons, Tabla01 to Tabla04, go under the popup, each with NameStage equal to its
		// own name, which is also a registered level name. The popup is hidden only after they are
		// added.
		for (int i = 1; i <= 4; i++)
			Boton("Tabla0" + i, Button.ButtonOption.Iniciar, crear.CantidadTablasPopUp).NameStage = "Tabla0" + i;
		crear.CantidadTablasPopUp.SetActive(false);
	}

	static void Tablas(int tablas) {
		GameObject camara = Camara();
		Sprite[] cartas = Cartas();
		ManagerCartas[] managers = new ManagerCartas[tablas];
		for (int t = 1; t <= tablas; t++) {
			// Table 1's manager sits on the camera, and each later table's on a new object such as
			// Tabla3. Each manager gets its own 54 hidden deck renderers, named Mazo, t and two
			// digits (t 2, k 5 gives Mazo205), all showing the one set of sprites made above.
			ManagerCartas m = managers[t - 1] = (t == 1 ? camara : new GameObject("Tabla" + t)).AddComponent<ManagerCartas>();
			m.Mazo = new SpriteRenderer[54];
			for (int k = 0; k < 54; k++) {
				GameObject carta = new GameObject("Mazo" + t + k.ToString("00"));
				m.Mazo[k] = carta.AddComponent<SpriteRenderer>();
				m.Mazo[k].sprite = cartas[k];
				carta.SetActive(false);
			}
			m.Tabla = new SpriteRenderer[16];
			m.Marcas = new GameObject[16];
			for (int i = 0; i < 16; i++) {
				// For t 3 and i 0 the number is 301, giving the button Carta301 and its hidden
				// child Ficha301, which is both the button's Activa and the manager's Marcas
				// entry.
				string numero = t + (i + 1).ToString("00");
				Button carta = Boton("Carta" + numero, Button.ButtonOption.Carta, null);
				m.Tabla[i] = carta.gameObject.AddComponent<SpriteRenderer>();
				carta.Activa = m.Marcas[i] = new GameObject("Ficha" + numero);
				carta.Activa.transform.parent = carta.gameObject.transform;
				carta.Activa.AddComponent<Animation>();
				carta.Activa.AddComponent<FichaScript>();
				carta.Activa.SetActive(false);
			}
		}

		// Every popup hangs on the first table's manager. The Si of MensajeBorrarTabla gets all
		// the managers, and with more than one table the reset popup gets a Reset button for each
		// table, bound to that table's manager.
		ManagerCartas uno = managers[0];
		Pulso("Borrar", Button.ButtonOption.Borrar);
		Pulso("Crear", Button.ButtonOption.Crear);
		Pulso("Buenas", Button.ButtonOption.Buenas);
		Pulso("Volver", Button.ButtonOption.Volver);
		Pulso("Reiniciar", tablas == 1 ? Button.ButtonOption.Reiniciar : Button.ButtonOption.MultipleResetTabla);
		uno.MensajeBorrarTabla = new GameObject("MensajeBorrarTabla");
		Boton("Si", tablas == 1 ? Button.ButtonOption.ClickSiBorrarTabla : Button.ButtonOption.MultipleBorrarTabla, uno.MensajeBorrarTabla).MultiplesTablas = managers;
		uno.MensajeCrearTabla = new GameObject("MensajeCrearTabla");
		Boton("Si", Button.ButtonOption.ClickSiCrearTabla, uno.MensajeCrearTabla);
		uno.MensajeBuenas = new GameObject("MensajeBuenas");
		Boton("Si", Button.ButtonOption.ClickSiBuenas, uno.MensajeBuenas);
		uno.MensajeVolver = new GameObject("MensajeVolver");
		Boton("Si", Button.ButtonOption.VolverAlInicio, uno.MensajeVolver);
		if (tablas == 1) {
			uno.MensajeReiniciar = new GameObject("MensajeReiniciar");
			Boton("Si", Button.ButtonOption.ResetTabla, uno.MensajeReiniciar).Activa = uno.MensajeReiniciar;
		} else {
			uno.MensajeMultiplesTablas = new GameObject("MensajeMultiplesTablas");
			for (int t = 1; t <= tablas; t++) {
				Button reset = Boton("Reset" + t, Button.ButtonOption.ResetTabla, uno.MensajeMultiplesTablas);
				reset.ManagerCartas = managers[t - 1];
				reset.Activa = uno.MensajeMultiplesTablas;
			}
		}
		// Exactly one of MensajeReiniciar and MensajeMultiplesTablas was made above, and ?? picks
		// it; each popup gets a No button and starts hidden.
		foreach (GameObject mensaje in new GameObject[] { uno.MensajeBorrarTabla, uno.MensajeCrearTabla, uno.MensajeBuenas, uno.MensajeVolver, uno.MensajeReiniciar ?? uno.MensajeMultiplesTablas }) {
			Boton("No", Button.ButtonOption.ClickNo, mensaje);
			mensaje.SetActive(false);
		}
	}

	static void Mazo() {
		Camara();
		GameObject mensaje = new GameObject("MensajeMazo");
		GameObject carta = new GameObject("Carta");
		carta.AddComponent<SpriteRenderer>();
		CardSpawner spawner = carta.AddComponent<CardSpawner>();
		spawner.Cards = Cartas();
		// The spawner gets a fresh set of 54 sprites and 54 zeroed ints. Its Reiniciar button
		// lives inside MensajeMazo and holds that popup as Activa, so it stays hidden until the
		// popup is shown.
		spawner.Cartas = new int[54];
		spawner.MessageB = mensaje;
		Boton("Pedir", Button.ButtonOption.PedirCarta, null).CardSPawn = spawner;
		Boton("Anterior", Button.ButtonOption.CartaAnterior, null).CardSPawn = spawner;
		Boton("Volver", Button.ButtonOption.VolverAlInicio, null);
		Button reiniciar = Boton("Reiniciar", Button.ButtonOption.ReiniciarMazo, mensaje);
		reiniciar.Activa = mensaje;
		reiniciar.CardSPawn = spawner;
		mensaje.SetActive(false);
	}

	static GameObject Camara() {
		GameObject camara = new GameObject("Main Camera");
		// The MainCamera tag is what Camera.main looks for; the object is returned so Tablas can
		// put the first manager on it.
		camara.tag = "MainCamera";
		camara.AddComponent<Camera>();
		return camara;
	}

	static Sprite[] Cartas() {
		// Each call makes 54 new sprites named carta00 to carta53, so sprites are shared only
		// within one level.
		Sprite[] cartas = new Sprite[54];
		for (int k = 0; k < 54; k++)
			cartas[k] = new Sprite { name = "carta" + k.ToString("00") };
		return cartas;
	}

	// A tappable button with its tap sound, inside parent when there is one.
	static Button Boton(string nombre, Button.ButtonOption opcion, GameObject parent) {
		GameObject go = new GameObject(nombre);
		if (parent != null)
			go.transform.parent = parent.transform;
		// Host.Tap reaches only an active object with an enabled Collider, so every button needs
		// one.
		go.AddComponent<Collider>();
		Button boton = go.AddComponent<Button>();
		boton.CurrentOption = opcion;
		boton.audioClip = tap ?? (tap = new AudioClip { name = "tap" });
		return boton;
	}

	static void Pulso(string nombre, Button.ButtonOption opcion) {
		// Only these top-level buttons of the Tabla levels get MakeBotonEffect.
		Boton(nombre, opcion, null).MakeBotonEffect = true;
	}
}
