// Stand-in for the Unity engine: the frame loop that the host runs, calling each behaviour's Start and Update, the Invokes and the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Call> invokes = new List<Call>();
		static List<IEnumerator> endOfFrame = new List<IEnumerator>();

		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public float time;

			public Call(MonoBehaviour target, string method, float time)
			{
				this.target = target;
				this.method = method;
				this.time = time;
			}
		}

		/// <summary>
		/// One frame: the Starts due, then the Updates of the behaviours whose objects are active, the Invokes due and the
		/// coroutine steps at the end of the frame; then game time moves on by one step and the touch ends.
		/// </summary>
		public static void RunFrame()
		{
			try
			{
				MonoBehaviour[] running = behaviours.ToArray();
				foreach (MonoBehaviour behaviour in running)
				{
					if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
					{
						behaviour.started = true;
						Invoke(behaviour, "Start");
					}
				}
				foreach (MonoBehaviour behaviour in running)
				{
					if (behaviour.started && behaviour.gameObject.activeInHierarchy) Invoke(behaviour, "Update");
				}
				foreach (Call call in invokes.ToArray())
				{
					if (call.time <= Time.time && invokes.Remove(call)) Invoke(call.target, call.method);
				}
				IEnumerator[] routines = endOfFrame.ToArray();
				endOfFrame.Clear();
				foreach (IEnumerator routine in routines) Resume(routine);
			}
			finally
			{
				Time.time += Time.deltaTime;
				Input.EndFrame();
			}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext()) endOfFrame.Add(routine);
		}

		internal static void Unload()
		{
			foreach (GameObject gameObject in objects) gameObject.unloaded = true;
			objects.Clear();
			behaviours.Clear();
			invokes.Clear();
			endOfFrame.Clear();
		}

		static void Invoke(Component target, string methodName)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null && !target.gameObject.unloaded) Invoke(target, method, null);
		}

		internal static void Invoke(Component target, MethodInfo method, object[] args)
		{
			try
			{
				method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
