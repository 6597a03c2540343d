/*
 * seg works as a one-shot latch: Update acts on the first score that matches a case, then stops
 * checking until seg is true again. Each level change queues two calls with the same 3-second
 * delay. ActivandoNiveles switches on the score at the moment it fires, not on the score that
 * started the change.
 */
using UnityEngine;

/// <summary>
/// Level progression driven by the static score PuntajeZENRATIA.puntuacion. At each threshold score it
/// hides the finished level, shows the next_level banner for 3 seconds, swaps the level number and
/// then activates the next level.
/// </summary>
public class entretime : MonoBehaviour {


		/// <summary>
		/// Banner shown at each level change except score 0, and hidden again by
		/// DesactivarAnimNiveles after 3 seconds.
		/// </summary>
		public GameObject next_level;
		/// <summary>
		/// Needs at least 10 entries. At each threshold, display i-1 is hidden and display i is
		/// shown.
		/// </summary>
		public GameObject[] Numerosniveles;
		public MeshRenderer tiempo;
		/// <summary>
		/// Needs at least 10 entries. nivels[i] is shown when the score reaches the i-th threshold:
		/// 0, 1, 3, 7, 13, 19, 29, 41, 53 or 65.
		/// </summary>
		public GameObject[] nivels;
		/// <summary>
		/// Scores between thresholds match no case and leave seg true, so the switch runs again
		/// every frame.
		/// </summary>
		public bool seg = true;

		void Start () {
				
		}


	void Update () {

			if (seg) {
					switch (PuntajeZENRATIA.puntuacion) {
					// Score 0 has no earlier level to hide and shows no banner. It only turns on
					// nivels[0] after 3 seconds.
					case 0:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							Invoke ("ActivandoNiveles", 3);
							break;

					case 1:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							next_level.SetActive (true);
							Numerosniveles [0].SetActive (false);
							Numerosniveles [1].SetActive (true);
							nivels [0].SetActive (false);
							Invoke ("ActivandoNiveles", 3);
							break;
					// Example: at score 3 the level-2 number replaces the level-1 number and
					// nivels[1] is hidden. Three seconds later ActivandoNiveles still sees 3 and
					// shows nivels[2].
					case 3:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							next_level.SetActive (true);
							Numerosniveles [1].SetActive (false);
							Numerosniveles [2].SetActive (true);
							nivels [1].SetActive (false);
							Invoke ("ActivandoNiveles", 3);
							break;
					case 7:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							next_level.SetActive (true);
							Numerosniveles [2].SetActive (false);
							Numerosniveles [3].SetActive (true);
							nivels [2].SetActive (false);
							Invoke ("ActivandoNiveles", 3);
							break;
					case 13:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							next_level.SetActive (true);
							Numerosniveles [3].SetActive (false);
							Numerosniveles [4].SetActive (true);
							nivels [3].SetActive (false);
							Invoke ("ActivandoNiveles", 3);
							break;
					case 19:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							next_level.SetActive (true);
							Numerosniveles [4].SetActive (false);
							Numerosniveles [5].SetActive (true);
							nivels [4].SetActive (false);
							Invoke ("ActivandoNiveles", 3);
							break;
					case 29:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							next_level.SetActive (true);
							Numerosniveles [5].SetActive (false);
							Numerosniveles [6].SetActive (true);
							nivels [5].SetActive (false);
							Invoke ("ActivandoNiveles", 3);
							break;
					case 41:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							next_level.SetActive (true);
							Numerosniveles [6].SetActive (false);
							Numerosniveles [7].SetActive (true);
							nivels [6].SetActive (false);
							Invoke ("ActivandoNiveles", 3);
							break;
					case 53:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							next_level.SetActive (true);
							Numerosniveles [7].SetActive (false);
							Numerosniveles [8].SetActive (true);
							nivels [7].SetActive (false);
							Invoke ("ActivandoNiveles", 3);
							break;
					case 65:
							seg = false;
							Invoke ("DesactivarAnimNiveles", 3);
							next_level.SetActive (true);
							Numerosniveles [8].SetActive (false);
							Numerosniveles [9].SetActive (true);
							nivels [8].SetActive (false);
							Invoke ("ActivandoNiveles", 3);
							break;
					// Hides nivels[9] at once, with no banner, number swap or delayed activation.
					// seg stays true, so this runs every frame while the score is 77.
					case 77:
							nivels [9].SetActive (false);
				
							break;
				
			
					}
			}
	}

	void DesactivarAnimNiveles()
	{
		next_level.SetActive (false);
	}

	/// <summary>
	/// If the score changes during the 3-second wait, this switch picks a different level or
	/// matches no case.
	/// </summary>
	void ActivandoNiveles()
	{
		switch (PuntajeZENRATIA.puntuacion) {
			case 0:
				nivels [0].SetActive (true);
			
				break;
		case 1:
			nivels [1].SetActive (true);
			
			break;
		case 3:
			nivels [2].SetActive (true);
			
			break;
		case 7:
			nivels [3].SetActive (true);
			
			break;
		case 13:
			nivels [4].SetActive (true);
			
			break;
		case 19:
			nivels [5].SetActive (true);
			
			break;
		case 29:
			nivels [6].SetActive (true);
			
			break;
		case 41:
			nivels [7].SetActive (true);
			
			break;
		case 53:
			nivels [8].SetActive (true);
			
			break;			
		case 65:
			nivels [9].SetActive (true);
			
			break;		

		}
	}
}
