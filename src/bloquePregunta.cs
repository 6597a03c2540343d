/*
 * Drives one falling question block. It slides down at a speed shared by every block and shows a
 * generated arithmetic question, with one right and one wrong answer on two text meshes. It also
 * remembers which of the two is right. Answer buttons read that index through getAnswer and report
 * back through setvelocidad and setcomoRespondio. A correct answer raises the shared speed, spawns
 * a floating score, draws a new question and moves the block back up above the neighbouring row
 * block, shifting the worm and the row markers with it.
 */
using UnityEngine;

public class bloquePregunta : MonoBehaviour {
	
	private bool moverse = true;
	
	private bool bloqueRespondido;
	public TextMesh respText1;
	public TextMesh respText2; 
	public TextMesh preguntaText;
	private int respuesta;
	/// <summary>
	/// Static, so one value drives every block; each block's Start resets it to 0.2 and
	/// setvelocidad adds to it.
	/// </summary>
	public static float  velocidad;
	public GameObject cuadroOff;
	public int fila;
	/// <summary>
	/// Vertical gap placed above the neighbouring row block when this block is sent back up; set to
	/// 1.5 in Start.
	/// </summary>
	private float deltaFilas;
	public bool estadoRespuesta; //true = bien false =mal	
	public int puntuacionTap; //puntuacion dle que tapea
	public GameObject puntajeDinamico100; //puntos que salen cuando te atinaste al resultado
	
	
	void Start () {
		// Restores normal time flow in case an earlier scene left time paused or scaled.
		Time.timeScale = 1f;
		estadoRespuesta =false;
		setQuestion ();
		
		velocidad =0.2f;
		deltaFilas =1.5f;
		
	}
	
	void Update () {
		// Moves velocidad world units per second downwards; at 0.2 the block falls 1 unit every 5
		// seconds.
		if(moverse)
		{
			Vector3 dir= new Vector3(0,-1,0);
			transform.Translate(dir*velocidad*Time.deltaTime );
		}
	}
	
	
	/// <summary>
	/// Called by an answer button after a tap. Only a correct answer spawns the floating score,
	/// draws a new question and moves the block up; an incorrect answer just stores false and the
	/// given score.
	/// </summary>
	public void setcomoRespondio(bool correctamete, int _puntuacion)
	{
		estadoRespuesta = correctamete;
		puntuacionTap = _puntuacion;
		bloqueRespondido = true;
		
		if(bloqueRespondido == true)
		{
			bloqueRespondido = false;
			if(estadoRespuesta == true)
			{
				//instancia el puntaje dinamico
				enablePuntajeDinamico();
				estadoRespuesta = false; //desactiva la instancia que crea el puntajer dinmico
				//toma una nueva pregunta
				setQuestion();
				//se envia a la linea superior
				sendToNextLine();
			}			
		}
	}
	
	/// <summary>
	/// Adds the increment to the shared speed, so after the first correct answer with 0.05 it goes
	/// from 0.2 to 0.25, and gives the worm the same value so both descend together. The block is
	/// then deactivated; botonRespuesta calls this before setcomoRespondio, whose sendToNextLine
	/// reactivates it, so the reverse order would leave the block hidden.
	/// </summary>
	public void setvelocidad(float _velocidad)  //LEVELUP
	{		
		velocidad = velocidad + _velocidad;
		//aumentar velocidad del gusano
		controlAnimacionesGusano.velocidad = velocidad;
		//se desactiva el recipiente que está cayendo
		this.gameObject.SetActive(false);
	}
	
	void enablePuntajeDinamico()
	{
		// Places the score popup 2 to 5 units right of and 0.1 to 0.5 units above the block, at a
		// fixed depth of -5.
		Vector3 posicionDinamico100 = new Vector3((this.gameObject.transform.position.x + Random.Range(2.0f,5.0f)),(this.gameObject.transform.position.y + Random.Range(0.1f,0.5f)),-5f);
		
		// The clone is activated explicitly, so the template object can be kept inactive in the
		// scene.
		GameObject puntajeClon100 = Instantiate(puntajeDinamico100, posicionDinamico100, Quaternion.identity) as GameObject;
		puntajeClon100.SetActive(true);
		
	}
		
	/// <summary>
	/// Returns 1 or 2, the index of the text mesh that holds the correct result; buttons compare it
	/// with their NumeroBoton.
	/// </summary>
	public int getAnswer()
	{
		return respuesta;
	}

    //fila 1 sera la mas arriba
	public void sendToNextLine()
	{

		// Row n is placed deltaFilas above block Blk(n-1), with row 1 wrapping to Blk11; for
		// example, in row 3 with Blk2 at y 4 the block moves to y 5.5. Each case also turns on
		// this block's cuadroOff child, turns off the cuadroOff child of the next row's block
		// (Blk(n+1), with row 11 wrapping to Blk1) and puts GusanoAnimacion 0.9 above that block,
		// keeping its x and z. Objects are looked up by name every time, so those scene names must
		// stay unchanged.
		switch (fila)
		{
		    case 1:
                print("REPOSICIONANDO ");
			    this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk11").transform.position.y + deltaFilas);
                // Reactivates the block, which setvelocidad deactivated just before this call on a
                // correct answer.
                this.gameObject.SetActive(true);
                      
			    this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true) ;
                GameObject.Find("Blk2").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk2").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
			    break;
		    case 2:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk1").transform.position.y + deltaFilas);
                this.gameObject.SetActive(true);
			    this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);
                GameObject.Find("Blk3").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk3").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
			    break;
		    case 3:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk2").transform.position.y + deltaFilas);
                this.gameObject.SetActive(true);  
			    this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);                 
                GameObject.Find("Blk4").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk4").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
			    break;
		    case 4:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk3").transform.position.y + deltaFilas);
                this.gameObject.SetActive(true);
			    this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);                
                GameObject.Find("Blk5").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk5").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
			    break;
            case 5:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk4").transform.position.y + deltaFilas);
                this.gameObject.SetActive(true);
			    this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);                 
                GameObject.Find("Blk6").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk6").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
                break;
            case 6:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk5").transform.position.y + deltaFilas);	 
                this.gameObject.SetActive(true);
			    this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);                
                GameObject.Find("Blk7").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk7").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
			    break;
            case 7:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk6").transform.position.y + deltaFilas);  
                this.gameObject.SetActive(true);
                this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);
                GameObject.Find("Blk8").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk8").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
                break;
            case 8:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk7").transform.position.y + deltaFilas);	   
                this.gameObject.SetActive(true);
                this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);
                GameObject.Find("Blk9").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk9").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
                break;
            case 9:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk8").transform.position.y + deltaFilas);  
                this.gameObject.SetActive(true);
                this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);
                GameObject.Find("Blk10").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk10").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
                break;

            case 10:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk9").transform.position.y + deltaFilas);   
                this.gameObject.SetActive(true);
                this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);
                GameObject.Find("Blk11").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk11").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
                break;
            case 11:
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk10").transform.position.y + deltaFilas);  
                this.gameObject.SetActive(true);
                this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);
                GameObject.Find("Blk1").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk1").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);
                break;
            
            // Any other row value, including 12 and above, falls back to the same placement as row
            // 11.
            default: //nivel 12 en adelante
            	this.transform.position = new Vector2(transform.position.x, GameObject.Find("Blk10").transform.position.y + deltaFilas);   
                this.gameObject.SetActive(true);
                this.gameObject.transform.FindChild("cuadroOff").gameObject.SetActive(true);
                GameObject.Find("Blk1").transform.FindChild("cuadroOff").gameObject.SetActive(false);
                GameObject.Find("GusanoAnimacion").transform.position = new Vector3(GameObject.Find("GusanoAnimacion").transform.position.x, GameObject.Find("Blk1").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.z);

                break;

		}
	}
	
	public void setQuestion()
	{
		// Integer Random.Range excludes its upper bound, so a and b are each 1 to 4.
		int a = Random.Range(1,5);
		int b =Random.Range(1,5); 
		int opera = Random.Range(1,5);//operacion para definir la operacion, se escoge de forma aleatoria

        // The random operation is replaced with 2, so the switch below always builds a
        // subtraction; the juegoActivo checks further down can still switch to another operation.
        opera = 2;

		string operador ;        
		int resultado ;
		int preguntaA ;
		int preguntaB ;

        switch(opera)
		{
		case 1:
			operador ="+";
			resultado = a+b;
			preguntaA = a;
			preguntaB = b;
			break;
		case 2:
			// Operands are ordered so the larger comes first and the result is never negative;
			// with a 2 and b 4 the question is 4 - 2 and the answer is 2.
			if(a>b)
			{
				operador ="-";
				resultado = a-b;
				preguntaA = a;
				preguntaB = b;
			}
			else
			{
				operador ="-";														
				resultado = b-a;
				preguntaA = b;
				preguntaB = a;
			}
			break;
		case 3:
			operador ="x";
			resultado = a*b;
			preguntaA = a;
			preguntaB = b;
			break;
		// Division is built backwards from a product so it always divides exactly: a 3 and b 4
		// give 12 ÷ 3 with answer 4.
		case 4:
			operador ="÷";
			preguntaA = a*b;
			preguntaB = a;
			resultado = b;
			break;
		default:
			operador ="+";
			resultado = a+b;
			preguntaA = a;
			preguntaB = b;
			break;

		}
        // The active game mode in CGTapMath overrides the switch result; if the string matches
        // none of the four names, the subtraction from the switch stays.
        if (CGTapMath.juegoActivo == "Restas")
        {
            if (a > b)
            {
                operador = "-";
                resultado = a - b;
                preguntaA = a;
                preguntaB = b;
            }
            else
            {
                operador = "-";
                resultado = b - a;
                preguntaA = b;
                preguntaB = a;
            }
        }

        if (CGTapMath.juegoActivo == "Sumas")
        {
            operador = "+";
            resultado = a + b;
            preguntaA = a;
            preguntaB = b;
        }

        if (CGTapMath.juegoActivo == "Multiplicaciones")
        {
            operador = "x";
            resultado = a*b;
            preguntaA = a;
            preguntaB = b;            
        }


        if (CGTapMath.juegoActivo == "Divisiones")
        {
            operador = "÷";
            preguntaA = a * b;
            preguntaB = a;
            resultado = b;            
        }
		//calculo del resultado incorrecto para la respuesta multiple
		int resultadoIncorrecto;
		// The wrong answer is the correct one shifted up or down by 1 to 3, so it never equals it;
		// with result 5 it is 2, 3, 4, 6, 7 or 8.
		int mas =Random.Range(1,3);
		if(mas==1)
		{
			resultadoIncorrecto =resultado+Random.Range(1,4);
		}
		else
		{
			resultadoIncorrecto= resultado-Random.Range(1,4);
		}
		//**************C Multiple*****************
		//poner texto
		preguntaText.text = ""+preguntaA+" "+operador +" "+preguntaB+"";
		//resultado Afirmativo
		int random =Random.Range(1,3);
		// A coin flip picks which text mesh shows the correct result, and respuesta records that
		// choice for getAnswer.
		if(random ==1)
		{
			respText1.text = ""+resultado;
			respText2.text =""+resultadoIncorrecto;
			respuesta =1;
		}
		else
		{
			respText1.text = ""+resultadoIncorrecto;
			respText2.text ="" +resultado;		
			respuesta =2;
		}
		//******END C Multiple ************
		
	}
	
	
	
	private void setBlank()
	{
		preguntaText.text ="-";
		respText1.text ="-";
		respText2.text ="-";
	}
	

}	
