/*
 * Deals card sprites in random order without repeats and records each drawn index in Cartas, so
 * the player can step back and forward through that history. SiguienteCarta replays recorded cards
 * before drawing new ones, and once 54 are dealt it shows MessageB and returns true. Start must
 * run first to set up the renderer and the counter.
 */
using UnityEngine;

public class CardSpawner : MonoBehaviour {

	public Sprite[] Cards;
	public int [] Cartas;
	public GameObject MessageB;
	public int CardsCounter;

	private SpriteRenderer CardRenderer;
	public int actualPosition;

	// Use this for initialization
	void Start () {
		CardRenderer = GetComponent<SpriteRenderer>();
		CardsCounter = -1;
		MessageB.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void NuevaCarta(){
		if (CardsCounter<54){
			CardsCounter ++;
			do{
				// Redraws until the value is not among the earlier draws, so Cartas needs at least
				// 54 slots and Cards 54 sprites.
				Cartas[CardsCounter] = Random.Range(0,54);  
			}while( VerificarCartas(Cartas[CardsCounter]) );
			
			CardRenderer.sprite = Cards[Cartas[CardsCounter]];
			actualPosition = CardsCounter;
		}
	}
	
	private bool VerificarCartas(int carta){
		if (CardsCounter!=0)
		{
			for (int i=0; i<CardsCounter; i++){
				if (carta == Cartas[i]){
					return true;
				}
			}
		}
		
		return false;
	}
	public void ReiniciarCartas(){
		CardsCounter = -1;
		actualPosition =   -1;
		CardRenderer.sprite = null;
		MessageB.SetActive(false);
	}
	public bool SiguienteCarta() {
		if (actualPosition<CardsCounter){
			actualPosition ++;
			CardRenderer.sprite = Cards[Cartas[actualPosition]];
		}else{
			// A CardsCounter of 53 means all indices 0 to 53 have been dealt.
			if (CardsCounter >= 53){
				//Mensaje de cupon para la fiesta.
				MessageB.SetActive(true);
				return true;
			}
			if (CardsCounter<53){
				NuevaCarta();
			}
		} 
		return false;
	}
	public void CartaAnterior(){
		MessageB.SetActive(false);
		if (actualPosition>0){
			actualPosition--;
			CardRenderer.sprite = Cards[Cartas[actualPosition]];
		}
	}
}
