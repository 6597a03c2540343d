/*
 * Holds a GameObject and an enabled flag, and is serializable for the Inspector.
 */
using UnityEngine;
using System;

namespace TouchControlsKit
{
	[Serializable]
	public class Receiver
	{
		public GameObject receiver;
		public bool enabled = true;
	}
}
