// Stand-in for UnityEngine.MonoBehaviour: Invoke, coroutines and the yield instructions, run off the engine's clock.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool despierto, iniciado;
		public bool useGUILayout = true;

		public static void print(object o) { Debug.Log(o); }

		public void Invoke(string metodo, float t) { Engine.invocaciones.Add(new Engine.Invocacion { dueno = this, metodo = metodo, cuando = Time.time + t, cada = -1 }); }
		public void InvokeRepeating(string metodo, float t, float cada) { Engine.invocaciones.Add(new Engine.Invocacion { dueno = this, metodo = metodo, cuando = Time.time + t, cada = cada }); }
		public void CancelInvoke() { Engine.invocaciones.RemoveAll(i => i.dueno == this); }
		public void CancelInvoke(string metodo) { Engine.invocaciones.RemoveAll(i => i.dueno == this && i.metodo == metodo); }
		public bool IsInvoking(string metodo) { return Engine.invocaciones.Exists(i => i.dueno == this && i.metodo == metodo); }

		public Coroutine StartCoroutine(IEnumerator rutina)
		{
			var c = new Coroutine { dueno = this };
			c.pila.Push(rutina);
			Engine.corrutinas.Add(c);
			Engine.Avanzar(c);
			return c;
		}
		public Coroutine StartCoroutine(string metodo) { return StartCoroutine(metodo, null); }
		public Coroutine StartCoroutine(string metodo, object valor)
		{
			var r = Engine.Invocar(this, metodo, valor) as IEnumerator;
			if (r == null) return null;
			var c = StartCoroutine(r);
			c.nombre = metodo;
			return c;
		}
		public void StopCoroutine(string metodo) { foreach (var c in Engine.corrutinas) if (c.dueno == this && c.nombre == metodo) c.terminada = true; }
		public void StopCoroutine(IEnumerator r) { foreach (var c in Engine.corrutinas) if (c.dueno == this && c.pila.Contains(r)) c.terminada = true; }
		public void StopCoroutine(Coroutine r) { if (r != null) r.terminada = true; }
		public void StopAllCoroutines() { foreach (var c in Engine.corrutinas) if (c.dueno == this) c.terminada = true; }
	}

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour dueno;
		internal string nombre;
		internal readonly Stack<IEnumerator> pila = new Stack<IEnumerator>();
		internal object espera;
		internal bool terminada;
	}
	public class WaitForSeconds : YieldInstruction
	{
		internal float segundos;
		public WaitForSeconds(float s) { segundos = s; }
	}
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForFixedUpdate : YieldInstruction { }

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float unscaledDeltaTime { get { return Engine.PasoReal; } }
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get; internal set; }
		static float escala = 1;
		public static float timeScale { get { return escala; } set { escala = value < 0 ? 0 : value; } }
	}
}
