using UnityEngine;

/// <summary>
/// Silhouette on the cake that takes the first fruit dropped on it.
/// </summary>
public class Siluetafrutas : MonoBehaviour {

	private Sprite misprite;
	private string nombreSprite;
	
	//variables de referencia puestas en el GameObject silueta
	public string NomFrutaComparar;	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
    {
		// The collider is turned off first, so each silhouette accepts only one fruit, right or
		// wrong.
		this.gameObject.collider2D.enabled=false;
		
        misprite=other.gameObject.GetComponent<SpriteRenderer>().sprite;
		this.gameObject.GetComponent<SpriteRenderer>().sprite=misprite;
		
		nombreSprite=other.gameObject.GetComponent<SpriteRenderer>().sprite.name;
		
		// Only a fruit whose sprite name equals NomFrutaComparar is counted, but any fruit still
		// changes the look and is consumed.
		if (NomFrutaComparar == nombreSprite) 
		{
            
			NotificationCenter.DefaultCenter().PostNotification(this,"GestorDeEventosTortas",nombreSprite);
        }					
		
	    // Lets the generators spawn again now that the dragged fruit is used up.
	    Generadorfrutas.Activacollider=true;		 
		
		Destroy(other.gameObject);
		
		
    }
	
}
