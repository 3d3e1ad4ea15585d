// Stand-in for Unity's coroutines: StartCoroutine runs a routine to its first yield, the engine resumes
// it when what it yielded is due (null: next frame; WaitForSeconds: game time; a Coroutine: when that
// one ends; AsyncOperation: when its level has loaded; WWW: the next frame, with its answer).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Start runs a routine to its first yield and lists it if it is unfinished; each frame StepAll
	/// drops the routines whose owner or its object was destroyed and advances those whose yield is
	/// due, and Advance keeps the yielded value and a wait's end time.
	/// </summary>
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal readonly string scene;
		internal AsyncOperation(string scene) { this.scene = scene; }
		public bool isDone { get; internal set; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> all = new List<Coroutine>();

		readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		readonly string method;
		object waitingOn;
		float resumeAt;
		int startedFrame;
		internal bool done;

		Coroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			this.owner = owner;
			this.routine = routine;
			this.method = method;
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
		{
			Coroutine c = new Coroutine(owner, routine, method);
			if (routine == null) { c.done = true; return c; }
			c.Advance();
			if (!c.done) all.Add(c);
			return c;
		}

		internal static void Stop(MonoBehaviour owner, string method)
		{
			foreach (Coroutine c in all.ToList())
				if (c.owner == (object)owner && (method == null || c.method == method)) { c.done = true; all.Remove(c); }
		}

		internal static void StepAll()
		{
			foreach (Coroutine c in all.ToList())
			{
				if (c.done) continue;
				if (c.owner.destroyed || c.owner.gameObject.destroyed) { c.done = true; all.Remove(c); continue; }
				if (!c.Due()) continue;
				c.Advance();
				if (c.done) all.Remove(c);
			}
		}

		bool Due()
		{
			if (startedFrame == Engine.FrameCount) return false;
			switch (waitingOn)
			{
				case WaitForSeconds _: return Time.time >= resumeAt;
				case Coroutine other: return other.done;
				case AsyncOperation op: return op.isDone;
				case WWW www: www.Finish(); return true;
				default: return true;
			}
		}

		void Advance()
		{
			startedFrame = Engine.FrameCount;
			try
			{
				if (!routine.MoveNext()) { done = true; return; }
			}
			catch (System.Exception e)
			{
				Engine.Report(e, owner.GetType().Name + " coroutine");
				done = true;
				return;
			}
			waitingOn = routine.Current;
			if (waitingOn is WaitForSeconds w) resumeAt = Time.time + w.seconds;
		}
	}
}
