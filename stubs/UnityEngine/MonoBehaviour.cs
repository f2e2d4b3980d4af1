// Engine stand-in: MonoBehaviour with coroutines and Invoke, and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForFixedUpdate : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly MonoBehaviour owner;
		internal readonly string methodName;
		internal object waitingOn;
		internal float resumeAt;
		internal bool done;
		internal int frame;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner; this.methodName = methodName;
			stack.Push(routine);
		}
		internal IEnumerator last;
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> coroutines = new List<Coroutine>();
		internal List<PlayerLoop.Invocation> invokes = new List<PlayerLoop.Invocation>();

		internal override void ResetCopy(GameObject go)
		{
			base.ResetCopy(go);
			coroutines = new List<Coroutine>();
			invokes = new List<PlayerLoop.Invocation>();
		}

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Start(routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = PlayerLoop.FindMethod(GetType(), methodName, value == null ? 0 : 1);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			return Start(routine, methodName);
		}

		Coroutine Start(IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine, methodName);
			c.last = routine;
			coroutines.Add(c);
			PlayerLoop.Advance(c);
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines.ToArray()) if (c.methodName == methodName) PlayerLoop.Finish(c);
		}
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in coroutines.ToArray()) if (c.last == routine) PlayerLoop.Finish(c);
		}
		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null) PlayerLoop.Finish(routine);
		}
		public void StopAllCoroutines() { foreach (Coroutine c in coroutines.ToArray()) PlayerLoop.Finish(c); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new PlayerLoop.Invocation { method = methodName, at = Time.time + time, rate = repeatRate });
		}
		public void CancelInvoke() { invokes.Clear(); }
		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
		public bool IsInvoking() { return invokes.Count > 0; }
		public bool IsInvoking(string methodName) { return invokes.Exists(i => i.method == methodName); }
	}
}
