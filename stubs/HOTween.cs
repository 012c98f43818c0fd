// Stand-in for the HOTween tweening plug-in: moves a named Vector3 property of its target with
// the chosen easing, after the delay, frame by frame, from a hidden object of its own.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { EaseOutQuart, EaseInQuad }

	public enum UpdateType { Update, TimeScaleIndependentUpdate }

	public class TweenParms
	{
		internal string property;
		internal object endValue;
		internal float delay;
		internal EaseType ease;
		internal UpdateType updateType;
		internal float timeScale = 1f;

		public TweenParms Prop(string name, object value) { property = name; endValue = value; return this; }
		public TweenParms Delay(float seconds) { delay = seconds; return this; }
		public TweenParms Ease(EaseType type) { ease = type; return this; }
		public TweenParms UpdateType(UpdateType type) { updateType = type; return this; }
		public TweenParms TimeScale(float scale) { timeScale = scale; return this; }
	}

	public static class HOTween
	{
		class Tween
		{
			public object target;
			public PropertyInfo property;
			public Vector3 from, to;
			public float duration, elapsed;
			public TweenParms parms;
		}

		static readonly List<Tween> tweens = new List<Tween>();
		static GameObject runner;

		public static void To(object target, float duration, TweenParms parms)
		{
			if (!runner)
			{
				tweens.Clear();
				runner = new GameObject("HOTween");
				runner.AddComponent<Runner>();
			}
			PropertyInfo property = target.GetType().GetProperty(parms.property);
			tweens.Add(new Tween { target = target, property = property, from = (Vector3)property.GetValue(target), to = (Vector3)parms.endValue, duration = duration, parms = parms });
		}

		static void Step()
		{
			foreach (Tween t in tweens.ToArray())
			{
				float delta = t.parms.updateType == UpdateType.TimeScaleIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
				t.elapsed += delta * t.parms.timeScale;
				if (t.elapsed < t.parms.delay) continue;
				float p = t.duration <= 0 ? 1f : Math.Min(1f, (t.elapsed - t.parms.delay) / t.duration);
				float e = t.parms.ease == EaseType.EaseOutQuart ? 1f - (float)Math.Pow(1f - p, 4) : p * p;
				if (!(t.target is UnityEngine.Object o) || o)
					t.property.SetValue(t.target, t.from + (t.to - t.from) * e);
				if (p >= 1f) tweens.Remove(t);
			}
		}

		class Runner : MonoBehaviour
		{
			void Update() { Step(); }
		}
	}
}
