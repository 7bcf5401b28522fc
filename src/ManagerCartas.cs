/*
 * Deals a 16-card board from the Mazo sprites by drawing deck indices and counting each one in
 * MaxCartas. It also counts deals in PlayerPrefs and shows an ad banner when the count reaches
 * five. Start deals only when every Mazo slot is filled. CreatTabla reloads the scene so that
 * Start deals again. BorrarTabla fades out the marks and switches off each card's Button.
 */
using System;
using UnityEngine;

public class ManagerCartas : MonoBehaviour
{

    public SpriteRenderer[] Mazo;
    public SpriteRenderer[] Tabla;
    public GameObject[] Marcas;
    public int[] MaxCartas;

    public int MaximoCartasIguales = 2;
    public int MaxPares = 2;

    public GameObject MensajeBorrarTabla;
    public GameObject MensajeCrearTabla;
    public GameObject MensajeBuenas;
    public GameObject MensajeVolver;
    public GameObject MensajeReiniciar;
    public GameObject MensajeMultiplesTablas;
	public AdMobileActivate admobAc;

    //Para habilitar la carta
    public CartaState cartaState = CartaState.Playing;

    // Use this for initialization
    public void Start()
    {
		admobAc = AdMobileActivate._AdmobileActivate;
        // Holds a placement count per deck index, rebuilt empty on every scene load.
        MaxCartas = new int[55];

        int Valor = 0;

        bool MazoCompleto = true;


        //Comprobamos que las cartas esten preseted
        foreach (SpriteRenderer Carta in Mazo)
        {
            if (Carta == null)
            {
                Debug.Log("Falta la carta de la posicion " + Valor);
                MazoCompleto = false;
            }
            Valor++;
        }

        //Si esta todo ok, empezamos a generar la tabla
        if (MazoCompleto)
        {
            GenerarTabla();

			// Loading before incrementing lets deals add up across reloads: a saved 4 becomes 5
			// and shows the banner.
			loadBannerCounter ();

			AdMobileActivate.counterBanner++;

			saveBannerCounter ();

			if(AdMobileActivate.counterBanner >= 5 && admobAc != null)
			{
				admobAc.ShowBanner();
				AdMobileActivate.counterBanner = 0;
				
				saveBannerCounter ();
			}



		}

    }

    public void saveBannerCounter ()
    {
        PlayerPrefs.SetInt("bannerCounter" , AdMobileActivate.counterBanner);

    }

    public void loadBannerCounter ()
    {
		AdMobileActivate.counterBanner = PlayerPrefs.GetInt("bannerCounter");
    }

    public void GenerarTabla()
    {
        // Counts redraws; after two, the rest of the board takes only unused indices.
        MaxPares = 0;

        int Carta = 0;

        for (int i = 0; i < 16; i++)
        {
            if (MaxPares < 2)
            {
                Carta = UnityEngine.Random.Range(0, 54); //RAndom Dentro de las cartas del Mazo

                // A card already placed forces a redraw, which is kept unless that card is
                // already placed twice.
                if (MaxCartas[Carta] >= 1)
                {
                    Carta = UnityEngine.Random.Range(0, 54); //RAndom Dentro de las cartas del Mazo
                    MaxPares++;

                    if (MaxCartas[Carta] == 2) //Si ya hay dos cartas de esas
                    {
                        // Falls back to the lowest index under MaximoCartasIguales; counts 2, 2, 0
                        // pick index 2.
                        for (int j = 0; j < 54; j++)
                        {
                            if (MaxCartas[j] < MaximoCartasIguales)
                            {
                                Carta = j;
                                break;
                            }
                        }

                    }

                }
            }
            else
            {
                // Fewer than 16 indices are in use, so one of the 54 is always still at 0.
                for (int h = 0; h < 54; h++)
                {
                    if (MaxCartas[h] == 0)
                    {
                        Carta = h;
                        break;
                    }
                }

            }

            MaxCartas[Carta]++;
            Tabla[i].sprite = Mazo[Carta].sprite;
        }


    }

    public void CreatTabla()
    {

        // Reloading reruns Start, which resets MaxCartas and deals anew.
        Application.LoadLevel(Application.loadedLevel);
    }

    //Para borrar la tabla
    public void BorrarTabla()
    {

        foreach (GameObject Marca in Marcas)
        {
            Marca.animation.Play("FadeOutFicha");
        }

        foreach (SpriteRenderer Card in Tabla)
        {
            Card.gameObject.GetComponent<Button>().EstaActiva = false;
        }
    }
}
