using System;
using UnityEngine;
using System.Collections;

public class Button : MonoBehaviour {

	/// <summary>
	/// Rate of scaling. Most visible change in quality of scale
	/// </summary>
	public float ScaleRate = 0.5f;

	/// <summary>
	/// The maximum size. Size of scale button
	/// </summary>
	public float MaxBotonSize = 2f;

	/// <summary>
	/// The original scale of the button
	/// </summary>
	public Vector3 ScaleOriginal;

	/// <summary>
	/// The scale when the button has clicked;
	/// </summary>
	public Vector3 ScaleOnEffect;

	/// <summary>
	/// It activates the effect of pulsation on the button. TRUE--> yes. FALSE -->No
	/// </summary>
	public bool MakeBotonEffect;

	/// <summary>
	/// AudioClip asigned to button
	/// </summary>
	public AudioClip audioClip;

	/// <summary>
	/// Choose the way you can use to call the event. OnPress--> it is asigned to OnPress() method.
	/// OnRelease--> it is asigned to  OnRelease() method. OnClick--> OnMouseDown() method is used.
	/// </summary>
	public Trigger trigger;

	/// <summary>
	/// Volume of the audio clip
	/// </summary>
	public float volume = 1f;

	/// <summary>
	/// Pitch of the audio clip
	/// </summary>
	public float pitch = 1f;

	/// <summary>
	/// If true then you can click to this button and it is usable
	/// </summary>
	public bool CanClickButton = true;

	/// <summary>
	/// Points to the target object on screen.
	/// </summary>
	public Transform Position;

	//*************************** Flow of the game variables **********************************
	/// <summary>
	/// Choose wich button operaton it the wished at the moment
	/// </summary>
	public ButtonOption CurrentOption = ButtonOption.None;

	/// <summary>
	/// Stage to go to when the game is started.
	/// </summary>
	public string NameStage = "IntroStage";

	/// <summary>
	/// name that will be used in save functionality
	/// variable used when CurrentOption is Carta.
	/// Indicates the name of the card
	/// </summary>
	public string NombreCarteO =string.Empty;

	/// <summary>
	/// variable used when CurrentOption is Carta.
	/// Indicates the number of the card
	/// is an int [0...53] values
	/// </summary>
	public int NumeroCarta = -1;

	/// <summary>
	/// If true it has a delay to click in stage , so we can admire the scene
	/// </summary>
	public bool ApplyDelayStage = false;

	/// <summary>
	/// The costumer saved the state of sound trough the game, 
	/// so when the game is restarted  you can go to the last 
	/// sound configuration.
	/// </summary>
	private string SoundPref = "SonidoSF";

	/// <summary>
	/// The audio source in the camara.
	/// </summary>
	public AudioSource AudioL = null;

	/// <summary>
	/// This is used when the button is for being active or not in the game. just for the sound. 
	/// </summary>
	public Sprite AudioOn;

	/// <summary>
	/// This is used when the button is for being active or not in the game. just for the sound. 
	/// </summary>
	public Sprite AudioOff;

	/// <summary>
	/// Reference to the component. is just for sound button aplications
	/// </summary>
	public SpriteRenderer Spprite;

	/// <summary>
	/// Card Button. If TRUE it has been pressed and active
	/// </summary>
	public bool EstaActiva ;

	/// <summary>
	/// Card Button. Object shown when the card is active
	/// </summary>
	public GameObject Activa;

	/// <summary>
	/// This stablish the delay that has to have the button. 
	/// </summary>
	public float DelayClick = 2;

	/// <summary>
	/// Script  Manager
	/// </summary>
	public ManagerCartas ManagerCartas;

	/// <summary>
	/// Card Controller
	/// </summary>
	public CardSpawner CardSPawn;

	public GameObject CantidadTablasPopUp;
	public Button[] BotnesADesactivar;
	public ManagerCartas[] MultiplesTablas;

	/// <summary>
	/// This is for disable the button with an external object
	/// for use the MessageBox
	/// </summary>
	public bool useMiniManager = true;

	/// <summary>
	/// Text
	/// </summary>
	private TextMesh textMesh;

	public enum ButtonOption{
		ClickSiBorrarTabla,
		ClickSiCrearTabla,
		ClickSiBuenas,
		ClickNo,
		Buenas,
		Borrar,
		Carta,
		Crear,
		None,
		Iniciar,
		PedirCarta,
		ReiniciarMazo,
		CartaAnterior,
		VolverAlInicio,
		IrAMazo,
		Volver,
		Reiniciar,
		Sonido,
		CrearTablaButton,
		MultipleResetTabla,
		ResetTabla,
		MultipleBorrarTabla,
	}

	/// <summary>
	/// Called when the button is pressed or released
	/// </summary>
	private void OnPress(bool isPressed)
	{
		if (!CanClickButton) {
			return;
		}
		
		if (enabled)
		{
			if (isPressed && trigger == Trigger.OnPress || !isPressed && trigger == Trigger.OnRelease)
			{
				PlaySound(audioClip, volume, pitch);
				LoadOption();
			}
		}
	}

	void OnMouseDown(){
		//Si CurrentOption es Carta y la carta esta en el estado descubierta no hace nada.
		if (ManagerCartas != null && ManagerCartas.cartaState == CartaState.Descubierta  && CurrentOption == Button.ButtonOption.Carta) {
			Debug.Log("Game Object " + this.gameObject.name);
			return;
		}
		if (!CanClickButton) {
			return;
		}
		
		if (enabled )
		{
			if (trigger == Trigger.OnClick)
			{
				CanClickButton = false;
				StartCoroutine(MakeEffect());
			}
		}
	}

	/// <summary>
	/// Initiates
	/// </summary>
	public void Start() {

		Screen.sleepTimeout = SleepTimeout.NeverSleep; 
		ScaleOriginal = new Vector3(this.gameObject.transform.localScale.x,
		                            this.gameObject.transform.localScale.y,
		                            this.gameObject.transform.localScale.z);
		ScaleOnEffect = new Vector3(this.gameObject.transform.localScale.x*MaxBotonSize,
		                            this.gameObject.transform.localScale.y*MaxBotonSize,
		                            this.gameObject.transform.localScale.z);
		//Just for Intro Scene When we have to wait some time to click in the button.
		if (ApplyDelayStage) {
			CanClickButton = false;
			StartCoroutine( "MakeClickeable");
		}
		//Looking for the mnager script
		if (ManagerCartas == null) {
			GameObject obj = GameObject.FindGameObjectWithTag("MainCamera");
			if (obj!=null)
				ManagerCartas = obj.GetComponent<ManagerCartas>();
		}
	}

	void OnEnable(){
		switch (CurrentOption) {
		case ButtonOption.Borrar:
		case ButtonOption.Carta:
		case ButtonOption.Crear:
		case ButtonOption.PedirCarta:
		case ButtonOption.CartaAnterior:
		case ButtonOption.Volver:
		case ButtonOption.Reiniciar:
		case ButtonOption.MultipleResetTabla:
			MiniManager.instance.OnDisableObject +=OnDisableObject;
			break;
		default:
			
			break;
		}
	}

	void OnDisable(){
	}

	void OnDisableObject(bool Active){
		this.gameObject.collider.enabled = Active;
	}
	public IEnumerator MakeClickeable() {
		yield return new WaitForSeconds(DelayClick);
		CanClickButton =true;
	}
	public IEnumerator MakeEffect2() {
		while(ApplyDelayStage){	
			float i =0;
			while (i<1)
			{
				i+= Time.deltaTime*ScaleRate;
				this.gameObject.transform.localScale = Vector3.Lerp(ScaleOriginal, ScaleOnEffect,i);
				yield return true;
			}
			i =0;
			while (i<1)
			{
				i+= Time.deltaTime*ScaleRate;
				this.gameObject.transform.localScale = Vector3.Lerp(ScaleOnEffect,ScaleOriginal ,i);
				yield return true;
			}
		}
	}
	/// <summary>
	/// Inits the effect button
	/// </summary>
	public IEnumerator MakeEffect(){
		
		DisableButtons();

		if (MakeBotonEffect) {
			if (audioClip != null) {
				PlaySound (audioClip, volume, pitch);
			}
			
			float i = 0;
			while (i < 1) {
				i += Time.deltaTime * ScaleRate;
				this.gameObject.transform.localScale = Vector3.Lerp (ScaleOriginal, ScaleOnEffect, i);
				yield return true;
			}
			i = 0;
			while (i < 1) {
				i += Time.deltaTime * ScaleRate;
				this.gameObject.transform.localScale = Vector3.Lerp (ScaleOnEffect, ScaleOriginal, i);
				yield return true;
			}
		} else if (audioClip != null) {
			PlaySound (audioClip, volume, pitch);
			yield return new WaitForSeconds(0.3f);
		}

		    LoadOption();
			
	}

	void DisableButtons(){
		switch (CurrentOption) {
		case ButtonOption.Buenas:
		case ButtonOption.Borrar:
		case ButtonOption.Crear:
		case ButtonOption.Volver:
		case ButtonOption.Reiniciar:
			if (useMiniManager)
				MiniManager.instance.DisbaleObjects(true);
			break;
		case ButtonOption.ClickSiBorrarTabla:
		case ButtonOption.ClickSiCrearTabla:
		case ButtonOption.ClickSiBuenas:
		case ButtonOption.ClickNo :
		case ButtonOption.ReiniciarMazo:
		case ButtonOption.MultipleResetTabla:
		case ButtonOption.ResetTabla:
		case ButtonOption.MultipleBorrarTabla:
			if (useMiniManager)
				MiniManager.instance.DisbaleObjects(false);
			break;
		default:
			
			break;
		}
	}

	/// <summary>
	/// Shows the delete table message.
	/// </summary>
	public void MostrarMsjBorrarTabla()	{
		if (useMiniManager)
			MiniManager.instance.DisbaleObjects(true);
		if (ManagerCartas != null && ManagerCartas.MensajeReiniciar != null)
			ManagerCartas.MensajeReiniciar.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeVolver != null)
			ManagerCartas.MensajeVolver.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBuenas != null)
			ManagerCartas.MensajeBuenas.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeCrearTabla != null)
			ManagerCartas.MensajeCrearTabla.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBorrarTabla != null)
			ManagerCartas.MensajeBorrarTabla.SetActive(true);
		
		if (ManagerCartas != null && ManagerCartas.MensajeMultiplesTablas != null)
			ManagerCartas.MensajeMultiplesTablas.SetActive(false);
		else
			Debug.Log("Button.MensajeBorrarTabla -El Mensaje no esta asignado");



	}
	/// <summary>
	/// Shows the "Buenas" message.
	/// </summary>
	public void MostrarMsjGritarBuenas(){
		
		if (useMiniManager)
			MiniManager.instance.DisbaleObjects(true);

		if (ManagerCartas != null && ManagerCartas.MensajeReiniciar != null)
			ManagerCartas.MensajeReiniciar.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeVolver != null)
			ManagerCartas.MensajeVolver.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBorrarTabla != null)
			ManagerCartas.MensajeBorrarTabla.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeCrearTabla != null)
			ManagerCartas.MensajeCrearTabla.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBuenas != null)
			ManagerCartas.MensajeBuenas.SetActive(true);
		
		if (ManagerCartas != null && ManagerCartas.MensajeMultiplesTablas != null)
			ManagerCartas.MensajeMultiplesTablas.SetActive(false);
		else
			Debug.Log("Button.MensajeBuenas -El Mensaje no esta asignado");


	}

	public void MostrarMsjCrearTabla(){
		
		if (useMiniManager)
			MiniManager.instance.DisbaleObjects(true);
		
		if (ManagerCartas != null && ManagerCartas.MensajeReiniciar != null)
			ManagerCartas.MensajeReiniciar.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeVolver != null)
			ManagerCartas.MensajeVolver.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBorrarTabla != null)
			ManagerCartas.MensajeBorrarTabla.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBuenas != null)
			ManagerCartas.MensajeBuenas.SetActive(false);
		
			
		if (ManagerCartas != null && ManagerCartas.MensajeCrearTabla != null)
			ManagerCartas.MensajeCrearTabla.SetActive(true);
		
		if (ManagerCartas != null && ManagerCartas.MensajeMultiplesTablas != null)
			ManagerCartas.MensajeMultiplesTablas.SetActive(false);
		else
			Debug.Log("Button.MensajeCrearTabla -El Mensaje no esta asignado");


	}
	
	
	/// <summary>
	/// Shows the go back message.
	/// </summary>
	public void MostrarMsjVolver(){
		if (useMiniManager)
			MiniManager.instance.DisbaleObjects(true);

		if (ManagerCartas != null && ManagerCartas.MensajeReiniciar != null)
			ManagerCartas.MensajeReiniciar.SetActive(false);
			
		if (ManagerCartas != null && ManagerCartas.MensajeBuenas != null)
			ManagerCartas.MensajeBuenas.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeCrearTabla != null)
			ManagerCartas.MensajeCrearTabla.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBorrarTabla != null)
			ManagerCartas.MensajeBorrarTabla.SetActive(false);
			
		if (ManagerCartas != null && ManagerCartas.MensajeVolver != null)
			ManagerCartas.MensajeVolver.SetActive(true);

		if (ManagerCartas != null && ManagerCartas.MensajeCrearTabla != null)
			ManagerCartas.MensajeCrearTabla.SetActive(false);

		if (ManagerCartas != null && ManagerCartas.MensajeMultiplesTablas != null)
			ManagerCartas.MensajeMultiplesTablas.SetActive(false);
		else
			Debug.Log("Button.MostrarMsjVolver -El Mensaje no esta asignado");


	}
	
	
	public void MostrarMsjReiniciar(){
		if (useMiniManager)
			MiniManager.instance.DisbaleObjects(true);

		if (ManagerCartas != null && ManagerCartas.MensajeBuenas != null)
			ManagerCartas.MensajeBuenas.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeCrearTabla != null)
			ManagerCartas.MensajeCrearTabla.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBorrarTabla != null)
			ManagerCartas.MensajeBorrarTabla.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeVolver != null)
			ManagerCartas.MensajeVolver.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeReiniciar != null)
			ManagerCartas.MensajeReiniciar.SetActive(true);
	
		if (ManagerCartas != null && ManagerCartas.MensajeCrearTabla != null)
			ManagerCartas.MensajeCrearTabla.SetActive(false);

		if (ManagerCartas != null && ManagerCartas.MensajeMultiplesTablas != null)
			ManagerCartas.MensajeMultiplesTablas.SetActive(false);
		else
			Debug.Log("Button.MensajeReiniciar -El Mensaje no esta asignado");


	}

	
	public void MultipleResetTabla(){


		if (useMiniManager)
			MiniManager.instance.DisbaleObjects(true);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBuenas != null)
			ManagerCartas.MensajeBuenas.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeCrearTabla != null)
			ManagerCartas.MensajeCrearTabla.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeBorrarTabla != null)
			ManagerCartas.MensajeBorrarTabla.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeVolver != null)
			ManagerCartas.MensajeVolver.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeReiniciar != null)
			ManagerCartas.MensajeReiniciar.SetActive(false);
		
		if (ManagerCartas != null && ManagerCartas.MensajeCrearTabla != null)
			ManagerCartas.MensajeCrearTabla.SetActive(false);

		if (ManagerCartas != null && ManagerCartas.MensajeMultiplesTablas != null)
			ManagerCartas.MensajeMultiplesTablas.SetActive(true);
		else
			Debug.Log("Button.MensajeReiniciar -El Mensaje no esta asignado");
		


	}

	public void GritarBuenas() {
		Debug.Log("GritarBuenas");
	}
	
	
	public void CrearTabla() {
		if (ManagerCartas != null)
			ManagerCartas.CreatTabla();
	}
	/// <summary>
	/// Manage the script card
	/// </summary>
	public void ActivarCarta() {
		if (EstaActiva) {
			EstaActiva = false;
			Activa.animation.Play("FadeOutFicha");
		}else{
			EstaActiva =  true;
			Activa.SetActive(EstaActiva);
			Activa.animation.Play("FadeInFicha");
		}
	}
	/// <summary>
	/// Closes the parent window.
	/// </summary>
	public void CerrarVentana() {
		if (useMiniManager)
			MiniManager.instance.DisbaleObjects(false);
		
		this.gameObject.transform.parent.gameObject.SetActive(false);

	}
	
	
	public void AbrirVentana() {
		Debug.Log("AbrirVentana");
	}
	/// <summary>
	/// Just a change get to the next scene
	/// </summary>
	public void IniciarJuego() {
		GoToStage(NameStage);
	}
	/// <summary>
	/// Change to stage.
	/// </summary>
	/// <param name='stage'>
	/// Stage.
	/// </param>
	public void GoToStage(string stage)	{
		
		PlayerPrefs.SetString("NextStage",stage);
		Application.LoadLevel("Loading");
	}
	
	/// <summary>
	/// Call the command to erease the table and hide its message.
	/// </summary>
	public void BorrarTabla() {
		if (ManagerCartas != null)
			ManagerCartas.BorrarTabla();

		if (ManagerCartas != null && ManagerCartas.MensajeBorrarTabla != null)
			ManagerCartas.MensajeBorrarTabla.SetActive(false);
	}
	public void BorrarMultiplesTabla() {
		foreach( ManagerCartas tabla in MultiplesTablas){
			if (tabla != null)
				tabla.BorrarTabla();
			if (tabla != null && tabla.MensajeBorrarTabla != null)
				tabla.MensajeBorrarTabla.SetActive(false);
		}
	}
	/// <summary>
	/// Aqui se detecta el evento o la accion que se debe realizar y se ejecuta.
	/// </summary>
	public void LoadOption() {
		
		switch (CurrentOption) {
		case ButtonOption.Borrar:
			MostrarMsjBorrarTabla();
			AdMobileActivate._AdmobileActivate.ShowBanner();
			break;
		case ButtonOption.Buenas:
			MostrarMsjGritarBuenas();
			AdMobileActivate._AdmobileActivate.ShowBanner();
			break;
		case ButtonOption.Crear:
			MostrarMsjCrearTabla();
			AdMobileActivate._AdmobileActivate.ShowBanner();
			break;
		case ButtonOption.Volver:
			MostrarMsjVolver();
			AdMobileActivate._AdmobileActivate.ShowBanner();
			break;
		case ButtonOption.Reiniciar:
			AdMobileActivate._AdmobileActivate.ShowBanner();
			MostrarMsjReiniciar();
			break;
		case ButtonOption.Carta:
			ActivarCarta();
			break;
		case ButtonOption.ClickNo:
			CerrarVentana();
			AdMobileActivate._AdmobileActivate.HideBanner();
			break;
		case ButtonOption.ClickSiBorrarTabla:
			AdMobileActivate._AdmobileActivate.HideBanner();
			if (useMiniManager)
				MiniManager.instance.DisbaleObjects(false);
			BorrarTabla();
			break;
		case ButtonOption.ClickSiCrearTabla:
			AdMobileActivate._AdmobileActivate.HideBanner();
			if (useMiniManager)
				MiniManager.instance.DisbaleObjects(false);
			CrearTabla();
			break;
		case ButtonOption.ClickSiBuenas:
			AdMobileActivate._AdmobileActivate.HideBanner();
			if (useMiniManager)
				MiniManager.instance.DisbaleObjects(false);
			GritarBuenas();
			break;
		case ButtonOption.Iniciar:
			AdMobileActivate._AdmobileActivate.HideBanner();
			IniciarJuego();
			break;
		case ButtonOption.PedirCarta:
			bool pausa =CardSPawn.SiguienteCarta();
			if (useMiniManager && pausa)
				MiniManager.instance.DisbaleObjects(true);
			break;
		case ButtonOption.ReiniciarMazo:
			AdMobileActivate._AdmobileActivate.HideBanner();
			if (useMiniManager)
				MiniManager.instance.DisbaleObjects(false);
			CardSPawn.ReiniciarCartas();
			Activa.SetActive(false);
			break;
		case ButtonOption.CartaAnterior:
			CardSPawn.CartaAnterior();
			break;
		case ButtonOption.VolverAlInicio:
			AdMobileActivate._AdmobileActivate.HideBanner();
			GoToStage("Main");
			break;
		case ButtonOption.IrAMazo:
			AdMobileActivate._AdmobileActivate.HideBanner();
			GoToStage("Mazo");
			break;
		case ButtonOption.Sonido:
			if (this.AudioL !=null){
				if (AudioL.enabled){
					ChangeMusicSound (false);
					Spprite.sprite = AudioOff;
				}
				else{
					ChangeMusicSound (true);
					Spprite.sprite = AudioOn;
				}
			}
			break;
		case ButtonOption.CrearTablaButton:
			foreach(Button b in BotnesADesactivar){
				b.CanClickButton = false;
			}
			CantidadTablasPopUp.SetActive(true);
			AdMobileActivate._AdmobileActivate.ShowBanner();
			break;
		case ButtonOption.MultipleResetTabla:
			if (useMiniManager)
				MiniManager.instance.DisbaleObjects(false);
			MultipleResetTabla();
			AdMobileActivate._AdmobileActivate.ShowBanner();
			break;
		case ButtonOption.ResetTabla:
			Activa.SetActive(false);
			if (useMiniManager)
				MiniManager.instance.DisbaleObjects(false);
			this.ManagerCartas.Start();
			AdMobileActivate._AdmobileActivate.HideBanner();
			break;
		case ButtonOption.MultipleBorrarTabla:
			if (useMiniManager)
				MiniManager.instance.DisbaleObjects(false);
			BorrarMultiplesTabla();
			AdMobileActivate._AdmobileActivate.HideBanner();
			break;
		default:
			
			break;
		}
		CanClickButton =true;

	}
	/// <summary>
	/// Change the sound in the game
	/// </summary>
	/// <param name='active'>
	/// Active.
	/// </param>
	void ChangeMusicSound(bool active){
		if (active)
			PlayerPrefs.SetInt(SoundPref,1);
		else
			PlayerPrefs.SetInt(SoundPref,0);
		
		this.AudioL.enabled = active;
	}

	
	private void reset() {
		CanClickButton = true;
		
		this.gameObject.transform.localScale = Vector3.Lerp(ScaleOriginal, ScaleOnEffect, 0.01f);
	}

	//*************** Sound Methods ********************************************************

	private static float mGlobalVolume = 1f;
	static AudioListener mListener;
	/// <summary>
	/// By pass, Sonido del Jugador
	/// </summary>
	static public float soundVolume
	{
		get
		{
			if (!mLoaded)
			{
				mLoaded = true;
				mGlobalVolume = PlayerPrefs.GetFloat("Sound", 1f);
			}
			return mGlobalVolume;
		}
		set
		{
			if (!mLoaded || mGlobalVolume != value)
			{
				mLoaded = true;
				mGlobalVolume = value;
				PlayerPrefs.SetFloat("Sound", value);
			}
		}
	}
	
	
	static public AudioSource PlaySound (AudioClip clip, float volume, float pitch) {
		volume *= soundVolume;
		
		if (clip != null && volume > 0.01f)
		{
			if (mListener == null)
			{
				mListener = FindObjectOfType(typeof(AudioListener)) as AudioListener;

				if (mListener == null)
				{
					Camera cam = Camera.main;
					if (cam == null) cam = FindObjectOfType(typeof(Camera)) as Camera;
					
					if (cam != null)
						mListener = cam.gameObject.AddComponent<AudioListener>();
				}
			}
			
			if (mListener != null)
			{
				AudioSource audioSrc = mListener.audio;
				if (audioSrc == null)
					audioSrc = mListener.gameObject.AddComponent<AudioSource>();
				
				audioSrc.pitch = pitch;
				audioSrc.PlayOneShot(clip, volume);
				return audioSrc;
			}
		}
		return null;
	}

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}

	private static bool mLoaded = false;

	private void QuitAdd() {
		
	}
}
