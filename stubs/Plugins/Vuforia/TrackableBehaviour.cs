// Stand-in for Vuforia's marker tracking: a trackable whose found/lost the player's `marker` command drives, and the handler interface that scripts register with it.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
	public interface ITrackableEventHandler
	{
		void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
	}

	public class TrackableBehaviour : MonoBehaviour
	{
		public enum Status { NOT_FOUND, DETECTED, TRACKED }

		public Status CurrentStatus = Status.NOT_FOUND;
		private List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();

		public void RegisterTrackableEventHandler(ITrackableEventHandler handler)
		{
			handlers.Add(handler);
		}

		/// <summary>The camera sees the marker (turned Y degrees about its up axis) or loses it.</summary>
		public static void Marcador(bool visto, float grados)
		{
			foreach (TrackableBehaviour t in FindObjectsOfType<TrackableBehaviour>())
			{
				Status antes = t.CurrentStatus;
				t.CurrentStatus = visto ? Status.TRACKED : Status.NOT_FOUND;
				if (visto) t.transform.rotation = Quaternion.Euler(0, grados, 0);
				foreach (ITrackableEventHandler h in t.handlers.ToArray())
					h.OnTrackableStateChanged(antes, t.CurrentStatus);
			}
		}
	}
}
