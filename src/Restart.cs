using UnityEngine;

/// <summary>
/// Empty click handler, so pressing this button does nothing from this script.
/// </summary>
public class Restart : MonoBehaviour {

	void OnClick () {
		
	}
}
