/*
 * Shows the saved Score times ten, so 7 correct rounds display as 70.
 */
using UnityEngine;


public class EndScore : MonoBehaviour {
    private int endWin;
	public UILabel lbendWin;

	
	void Awake ()
	{
		endWin = PlayerPrefs.GetInt("Score");
        endWin = endWin * 10;
	}

	void Start ()
	{
		lbendWin.text = endWin.ToString();
	}

	void Update () 
	{

	}
}
