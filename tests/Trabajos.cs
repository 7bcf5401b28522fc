/*
 * One test for each job in shared/JOBS.md, with the rules that the job rests on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Trabajos : Partida {

	// 1: nothing saved goes to Main in portrait; Tabla02-04 load in landscape, other levels in portrait.
	[Fact]
	public void Arranque() {
		Screen.orientation = ScreenOrientation.LandscapeRight;
		Lanzar();
		Assert.Equal(("Main", ScreenOrientation.Portrait), (Host.Level, Screen.orientation));
		PlayerPrefs.SetString("NextStage", "Tabla03");
		Lanzar();
		Assert.Equal(("Tabla03", ScreenOrientation.LandscapeRight), (Host.Level, Screen.orientation));
		PlayerPrefs.SetString("NextStage", "Mazo");
		Lanzar();
		Assert.Equal(("Mazo", ScreenOrientation.Portrait), (Host.Level, Screen.orientation));
	}

	// 2 and 15: CrearTabla answers only after its delay.
	[Fact]
	public void ElegirTablas() {
		Arrancar();
		Host.Run(3.5f);
		Assert.Equal("Main", Host.Level);
		Host.Tap("CrearTabla");
		Host.Run(1);
		Assert.False(Find("CantidadTablas").activeSelf);
		Host.Settle();
		Tap("CrearTabla");
		Assert.True(Find("CantidadTablas").activeSelf);
		Assert.False(Find<Button>("Sonido").CanClickButton || Find<Button>("IrAMazo").CanClickButton);
		Assert.True(Admob.BannerShown);
		MiniManager.instance.DisbaleObjects(true); // no button of Main listens
		Tap("Tabla02");
		Assert.Equal("Tabla02", Host.Level);
		Assert.Equal("Tabla02", PlayerPrefs.GetString("NextStage"));
	}

	// 3: 16 of the Mazo's sprites, each counted in MaxCartas; over many deals every card of the deck
	// comes. A missing Mazo slot is logged and nothing is dealt.
	[Fact]
	public void RepartirTabla() {
		Lanzar("Tabla01");
		ManagerCartas m = Tabla(1);
		HashSet<Sprite> vistas = new HashSet<Sprite>();
		for (int vez = 0; vez < 200; vez++) {
			m.Start();
			Assert.Equal(16, m.MaxCartas.Sum());
			for (int k = 0; k < 54; k++)
				Assert.Equal(m.Tabla.Count(c => c.sprite == m.Mazo[k].sprite), m.MaxCartas[k]);
			vistas.UnionWith(m.Tabla.Select(c => c.sprite));
		}
		Assert.Equal(54, vistas.Count);

		Sprite[] antes = m.Tabla.Select(c => c.sprite).ToArray();
		m.Mazo[5] = null;
		m.Start();
		Assert.Contains("Falta la carta de la posicion 5", log.ToString());
		Assert.Equal(antes, m.Tabla.Select(c => c.sprite));
		Assert.Equal(0, m.MaxCartas.Sum());
	}

	// 3: the counter is loaded before it counts, so a saved 4, kept across a restart, becomes 5 and
	// shows the ad.
	[Fact]
	public void ContadorDeAnuncios() {
		Lanzar("Tabla01");
		PlayerPrefs.SetInt("bannerCounter", 4);
		Lanzar();
		Assert.Equal(1, Admob.InterstitialsShown);
		Assert.Equal(0, PlayerPrefs.GetInt("bannerCounter"));
	}

	// 4
	[Fact]
	public void MarcarCarta() {
		Lanzar("Tabla01");
		Tap("Carta101");
		Assert.True(Find("Ficha101").activeSelf);
		Assert.Equal("FadeInFicha", Find<Animation>("Ficha101").played);
		Tap("Carta101");
		Assert.Equal("FadeOutFicha", Find<Animation>("Ficha101").played);
	}

	// 5 and 15: MiniManager switches the colliders off while the popup is up, on again after No or Si.
	[Fact]
	public void BorrarTabla() {
		Lanzar("Tabla01");
		Tap("Carta101");
		Tap("Borrar");
		Assert.True(Find("MensajeBorrarTabla").activeSelf);
		Assert.False(Find<Collider>("Carta102").enabled);
		Tap("No");
		Assert.False(Find("MensajeBorrarTabla").activeSelf);
		Assert.True(Find<Collider>("Carta102").enabled);
		Tap("Borrar");
		Tap("Si");
		Assert.False(Find("MensajeBorrarTabla").activeSelf);
		Assert.True(Find<Collider>("Carta102").enabled);
		Assert.False(Find<Button>("Carta101").EstaActiva);
		Assert.All(Tabla(1).Marcas, marca => Assert.Equal("FadeOutFicha", marca.animation.played));
	}

	// 6: the level reloads and deals anew, and each deal is counted.
	[Fact]
	public void NuevaTabla() {
		Lanzar("Tabla01");
		ManagerCartas antes = Tabla(1);
		Tap("Crear");
		Tap("Si");
		Assert.False(antes);
		Assert.Equal(16, Tabla(1).MaxCartas.Sum());
		Assert.Equal(2, PlayerPrefs.GetInt("bannerCounter"));
	}

	// 7
	[Fact]
	public void Buenas() {
		Lanzar("Tabla01");
		Tap("Buenas");
		Assert.True(Find("MensajeBuenas").activeSelf);
		Tap("Si");
		Assert.Contains("GritarBuenas", log.ToString());
	}

	// 8
	[Fact]
	public void VolverAlInicio() {
		Lanzar("Tabla01");
		Tap("Volver");
		Assert.True(Find("MensajeVolver").activeSelf);
		Tap("Si");
		Assert.Equal("Main", Host.Level);
	}

	// 9
	[Fact]
	public void ReiniciarTabla() {
		Lanzar("Tabla01");
		int[] antes = Tabla(1).MaxCartas;
		Tap("Reiniciar");
		Assert.True(Find("MensajeReiniciar").activeSelf);
		Tap("Si");
		Assert.False(Find("MensajeReiniciar").activeSelf);
		Assert.NotSame(antes, Tabla(1).MaxCartas);
		Assert.Equal(16, Tabla(1).MaxCartas.Sum());
	}

	// 10
	[Fact]
	public void VariasTablas() {
		Lanzar("Tabla03");
		int[] uno = Tabla(1).MaxCartas, dos = Tabla(2).MaxCartas;
		Tap("Reiniciar");
		Assert.True(Find("MensajeMultiplesTablas").activeSelf);
		Tap("Reset2");
		Assert.False(Find("MensajeMultiplesTablas").activeSelf);
		Assert.Same(uno, Tabla(1).MaxCartas);
		Assert.NotSame(dos, Tabla(2).MaxCartas);
		Tap("Carta301");
		Tap("Borrar");
		Tap("Si");
		Assert.False(Find<Button>("Carta301").EstaActiva);
		Assert.Equal("FadeOutFicha", Find<Animation>("Ficha301").played);
	}

	// 11: draws never repeat; Anterior steps back and Pedir replays forward before it draws anew;
	// after the 54th the message blocks the deck until Reiniciar.
	[Fact]
	public void Mazo() {
		Lanzar("Mazo");
		SpriteRenderer carta = Find<SpriteRenderer>("Carta");
		List<Sprite> vistas = new List<Sprite>();
		for (int i = 0; i < 54; i++) {
			Tap("Pedir");
			vistas.Add(carta.sprite);
			if (i == 9) {
				Tap("Anterior");
				Tap("Anterior");
				Assert.Same(vistas[7], carta.sprite);
				Tap("Pedir");
				Tap("Pedir");
				Assert.Same(vistas[9], carta.sprite);
			}
		}
		Assert.Equal(54, vistas.Distinct().Count());
		Tap("Pedir");
		Assert.True(Find("MensajeMazo").activeSelf);
		Assert.False(Find<Collider>("Pedir").enabled || Find<Collider>("Anterior").enabled);
		Tap("Reiniciar");
		Assert.False(Find("MensajeMazo").activeSelf);
		Assert.Null(carta.sprite);
		Assert.True(Find<Collider>("Pedir").enabled);
		Tap("Volver");
		Assert.Equal("Main", Host.Level);
	}

	// 12
	[Fact]
	public void IrAlMazo() {
		Lanzar();
		Tap("IrAMazo");
		Assert.Equal("Mazo", Host.Level);
	}

	// 13: SoundChecker: no key is on, 1 on, 0 off.
	[Fact]
	public void Sonido() {
		Lanzar();
		Assert.True(Find<AudioSource>("Musica").enabled);
		Assert.Equal("SonidoOn", Find<SpriteRenderer>("Sonido").sprite.name);
		Tap("Sonido");
		Assert.False(Find<AudioSource>("Musica").enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("SonidoSF"));
		Lanzar();
		Assert.False(Find<AudioSource>("Musica").enabled);
		Assert.Equal("SonidoOff", Find<SpriteRenderer>("Sonido").sprite.name);
		Tap("Sonido");
		Assert.Equal(1, PlayerPrefs.GetInt("SonidoSF"));
		Lanzar();
		Assert.True(Find<AudioSource>("Musica").enabled);
		Assert.Equal("SonidoOn", Find<SpriteRenderer>("Sonido").sprite.name);
	}

	// 14: requested at start, kept across levels, and no second one from another trip through Loading;
	// the fifth ShowBanner shows the interstitial; a paid version shows nothing (set here by the test
	// alone).
	[Fact]
	public void Anuncios() {
		Lanzar();
		AdMobileActivate ads = AdMobileActivate._AdmobileActivate;
		Assert.True(ads);
		Assert.True(Admob.BannerRequested && Admob.InterstitialRequested);
		for (int i = 0; i < 4; i++)
			ads.ShowBanner();
		Assert.True(Admob.BannerShown);
		Assert.Equal(0, Admob.InterstitialsShown);
		ads.ShowBanner();
		Assert.Equal(1, Admob.InterstitialsShown);
		Tap("IrAMazo");
		Tap("Volver");
		Assert.Same(ads, Find<AdMobileActivate>("Admob"));
		Assert.Single(log.ToString().Split('\n'), l => l.Contains("banner created"));
		ads.HideBanner();
		Assert.False(Admob.BannerShown);
		ads.isPayedVersion = true;
		for (int i = 0; i < 5; i++)
			ads.ShowBanner();
		Assert.False(Admob.BannerShown);
		Assert.Equal(1, Admob.InterstitialsShown);
	}

	// 15: the tap sound plays through the camera's AudioListener; the button pulses before its option
	// runs; a tap while the button is switched off leaves it usable.
	[Fact]
	public void RespuestaDeBotones() {
		Lanzar("Tabla01");
		Find<Button>("Borrar").enabled = false;
		Tap("Borrar");
		Find<Button>("Borrar").enabled = true;
		Host.Tap("Borrar");
		Host.Run(1);
		Assert.True(Find("Borrar").transform.localScale.x > 1);
		Assert.False(Find("MensajeBorrarTabla").activeSelf);
		Assert.Equal("tap", Find<AudioSource>("Main Camera").played.name);
		Assert.True(Find<AudioListener>("Main Camera"));
		Host.Settle();
		Assert.True(Find("MensajeBorrarTabla").activeSelf);
		Assert.Equal(1, Find("Borrar").transform.localScale.x);
	}

	// 16: NeverSleep in Loading, then every Button of Main.
	[Fact]
	public void PantallaEncendida() {
		Screen.sleepTimeout = 0;
		Arrancar();
		Host.Run(Host.Step);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Screen.sleepTimeout = 0;
		Host.Settle();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	// 17
	[Fact]
	public void CargarNivel() {
		Lanzar();
		LoadLevel carga = new GameObject("Carga").AddComponent<LoadLevel>();
		carga.levelToLoad = "Mazo";
		IEnumerator pasos = carga.LoadLvlByEvent();
		Assert.True(pasos.MoveNext());
		Host.Run(Host.Step);
		Assert.False(pasos.MoveNext());
		Assert.Equal("Mazo", Host.Level);
	}

	public class Jugador : MonoBehaviour {
		public int reactivado;
		void Reactivate() { reactivado++; }
	}

	// 18
	[Fact]
	public void Reintentar() {
		Lanzar();
		Jugador jugador = new GameObject("Player").AddComponent<Jugador>();
		GameObject retry = new GameObject("Retry");
		retry.AddComponent<Collider>();
		retry.AddComponent<RetryButton>().Player = jugador.gameObject;
		Tap("Retry");
		Assert.Equal(1, jugador.reactivado);
	}

	// 19
	[Fact]
	public void CambiarFicha() {
		FichaScript ficha = new GameObject("Ficha").AddComponent<FichaScript>();
		ficha.changeState();
		Assert.False(ficha.gameObject.activeSelf);
		ficha.changeState();
		Assert.True(ficha.gameObject.activeSelf);
	}
}
