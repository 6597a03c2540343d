// Stand-in for UnityEngine.MonoBehaviour: Invoke, coroutines and the yield instructions, run off the engine's clock.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool despierto, iniciado;

		public static void print(object o) { Debug.Log(o); }

		public void Invoke(string metodo, float t) { Engine.invocaciones.Add(new Engine.Invocacion { dueno = this, metodo = metodo, cuando = Time.time + t }); }

		/// <summary>
		/// Only the IEnumerator overload exists here; Unity also starts a coroutine by method name
		/// through a string overload.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator rutina)
		{
			var c = new Coroutine { dueno = this };
			c.pila.Push(rutina);
			Engine.corrutinas.Add(c);
			Engine.Avanzar(c);
			return c;
		}
	}

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour dueno;
		internal readonly Stack<IEnumerator> pila = new Stack<IEnumerator>();
		internal object espera;
		internal bool terminada;
	}
	public class WaitForSeconds : YieldInstruction
	{
		internal float segundos;
		public WaitForSeconds(float s) { segundos = s; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get; internal set; }
		static float escala = 1;
		public static float timeScale { get { return escala; } set { escala = value < 0 ? 0 : value; } }
	}
}
