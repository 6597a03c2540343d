using UnityEngine;

/// <summary>
/// Food button: swaps in a pressed sprite while held and asks for one item of tipocomida.
/// </summary>
public class Aldarclick : MonoBehaviour {

	public int tipocomida;       //guarda el tipo de comida
	private GameObject BtnOprimido;  //objeto grafico del objeto

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    //cuando el click se suelta 
    void OnMouseUp()
    {
        //Pone en pantalla el objeto cuando se suelta el click
        gameObject.renderer.enabled = true;
        BtnOprimido.SetActive(false);
    }

    //cuando se le da click
    void OnMouseDown()
    {  //Colocar boton oprimido
        // Needs a child named "BotonOprimido"; OnMouseUp uses the reference set here.
        BtnOprimido = transform.Find("BotonOprimido").gameObject;

        //desaparecer boton para pintar el oprimido por encima
        gameObject.renderer.enabled = false;
        BtnOprimido.SetActive(true);

        //evalua el tipo de comida oprimida y llama la funcion auxiliar
        switch (tipocomida) 
		{
            case 1:
                Auxiliar(1);
                break;
            case 2:
                Auxiliar(2);
                break;
            case 3:
                Auxiliar(3);
                break;
            case 4:
                Auxiliar(4);
                break;
            case 5:
                Auxiliar(5);
                break;
            case 6:
                Auxiliar(6);
                break;
            case 7:
                Auxiliar(7);
                break;
            case 8:
                Auxiliar(8);
                break;
            case 9:
                Auxiliar(9);
                break;
            case 10:
                Auxiliar(10);
                break;
            case 11:
                Auxiliar(11);
                break;
            case 12:
                Auxiliar(12);
                break;
            case 13:
                Auxiliar(13);
                break;
            case 14:
                Auxiliar(14);
                break;
            case 15:
                Auxiliar(15);
                break;
            case 16:
                Auxiliar(16);
                break;
            case 17:
                Auxiliar(17);
                break;
            case 18:
                Auxiliar(18);
                break;
            case 19:
                Auxiliar(19);
                break;
            case 20:
                Auxiliar(20);
                break;  
        }
    }

    //funcion axuiliar para llamar al generador de comida
    void Auxiliar(int TipoItem)
    {  //verifica que no hayan mas botones clickeados a la vez
        // A shared static flag, so one click blocks every button until something else sets it back
        // to true.
        if (CtrlGeneralcomidasrapidas.habilitarclick)
        {   //deshabilita si el boton se opreme por mas de una vez 
            CtrlGeneralcomidasrapidas.habilitarclick = false;
            //notifica a generador de comida que se oprimio el boton 
            NotificationCenter.DefaultCenter().PostNotification(this, "Controladorexternogenerador", TipoItem);
        }

    }

}
