// Stand-in for EZ GUI's EZAnimation: its easing curves, handed out as interpolators (time, start, delta, duration).
// An EASING_TYPE value is 0 for linear, else 1 + 4 * family + variant, the families in alphabetical order (Back,
// Bounce, Circular, Cubic, Elastic, Exponential, Quadratic, Quartic, Quintic, Sinusoidal) and the variants In, Out,
// InOut, OutIn; the game names only the values below and casts a raw number elsewhere.
using System;

public class EZAnimation
{
	public enum EASING_TYPE { Linear = 0, BounceEaseOut = 6, SinusoidalInOut = 39 }

	public delegate float Interpolator(float time, float start, float delta, float duration);

	public static Interpolator GetInterpolator(EASING_TYPE type)
	{
		int v = (int)type;
		return (time, start, delta, duration) =>
		{
			float t = duration <= 0f ? 1f : Math.Clamp(time / duration, 0f, 1f);
			return start + delta * (v <= 0 ? t : Curve((v - 1) / 4 % 10, (v - 1) % 4, t));
		};
	}

	internal static float Curve(int family, int variant, float t)
	{
		switch (variant)
		{
			case 0: return In(family, t);
			case 1: return 1f - In(family, 1f - t);
			case 2: return t < 0.5f ? In(family, 2 * t) / 2 : 1f - In(family, 2 - 2 * t) / 2;
			default: return t < 0.5f ? (1f - In(family, 1f - 2 * t)) / 2 : 0.5f + In(family, 2 * t - 1) / 2;
		}
	}

	static float In(int family, float t)
	{
		switch (family)
		{
			case 0: return t * t * (2.70158f * t - 1.70158f);
			case 1: return 1f - BounceOut(1f - t);
			case 2: return 1f - (float)Math.Sqrt(1f - t * t);
			case 3: return t * t * t;
			case 4: return t <= 0f || t >= 1f ? t : -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075f) * 2 * Math.PI / 0.3f));
			case 5: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1));
			case 6: return t * t;
			case 7: return t * t * t * t;
			case 8: return t * t * t * t * t;
			default: return 1f - (float)Math.Cos(t * Math.PI / 2);
		}
	}

	static float BounceOut(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
