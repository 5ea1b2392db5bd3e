// Stand-in for the LeanTween tweening plug-in, written from the game's calls: it really tweens the
// values over time with their easing, runs loops and ping-pong, fires onComplete and delayed calls,
// and drops an object's tweens on cancel. The frame loop (Engine) ticks it.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    linear,
    easeInOutCubic,
    easeOutExpo,
    easeOutBounce,
}

public class LTDescr
{
    internal GameObject m_target;
    internal float m_time;
    internal float m_elapsed;
    internal Action<float> m_apply;
    internal LeanTweenType m_ease;
    internal int m_loopCount;
    internal bool m_isPingPong;
    internal bool m_isReversed;
    internal Action m_onComplete;

    public LTDescr setEase(LeanTweenType p_ease)
    {
        m_ease = p_ease;
        return this;
    }

    // The number of passes; a ping-pong pass goes there or back.
    public LTDescr setLoopCount(int p_loopCount)
    {
        m_loopCount = p_loopCount;
        return this;
    }

    // Without a loop count, ping-pong goes on until cancelled.
    public LTDescr setLoopPingPong()
    {
        m_isPingPong = true;
        m_loopCount = m_loopCount == 0 ? -1 : m_loopCount;
        return this;
    }

    public LTDescr setOnComplete(Action p_onComplete)
    {
        m_onComplete = p_onComplete;
        return this;
    }
}

public static class LeanTween
{
    internal static List<LTDescr> s_tweens = new List<LTDescr>();

    public static LTDescr alpha(GameObject p_target, float p_to, float p_time)
    {
        SpriteRenderer renderer = p_target.GetComponent<SpriteRenderer>();
        Color from = renderer.color;
        return Add(p_target, p_time, t => renderer.color = new Color(from.r, from.g, from.b, Lerp(from.a, p_to, t)));
    }

    public static LTDescr color(GameObject p_target, Color p_to, float p_time)
    {
        SpriteRenderer renderer = p_target.GetComponent<SpriteRenderer>();
        Color from = renderer.color;
        return Add(p_target, p_time, t => renderer.color = new Color(Lerp(from.r, p_to.r, t), Lerp(from.g, p_to.g, t), Lerp(from.b, p_to.b, t), Lerp(from.a, p_to.a, t)));
    }

    public static LTDescr scale(GameObject p_target, Vector3 p_to, float p_time)
    {
        Vector3 from = p_target.transform.localScale;
        return Add(p_target, p_time, t => p_target.transform.localScale = from + (p_to - from) * t);
    }

    public static LTDescr moveLocal(GameObject p_target, Vector3 p_to, float p_time)
    {
        Vector3 from = p_target.transform.localPosition;
        return Add(p_target, p_time, t => p_target.transform.localPosition = from + (p_to - from) * t);
    }

    public static LTDescr moveLocalY(GameObject p_target, float p_to, float p_time)
    {
        float from = p_target.transform.localPosition.y;
        return Add(p_target, p_time, t =>
        {
            Vector3 position = p_target.transform.localPosition;
            p_target.transform.localPosition = new Vector3(position.x, Lerp(from, p_to, t), position.z);
        });
    }

    public static LTDescr delayedCall(float p_delay, Action p_callback)
    {
        return Add(null, p_delay, null).setOnComplete(p_callback);
    }

    public static void cancel(GameObject p_target)
    {
        s_tweens.RemoveAll(tween => tween.m_target != null && tween.m_target == p_target);
    }

    internal static void Tick(float p_deltaTime)
    {
        foreach (LTDescr tween in s_tweens.ToArray())
        {
            if (!s_tweens.Contains(tween))
            {
                continue;
            }
            tween.m_elapsed += p_deltaTime;
            float progress = tween.m_time > 0f ? Math.Min(tween.m_elapsed / tween.m_time, 1f) : 1f;
            float eased = Ease(tween.m_ease, progress);
            tween.m_apply?.Invoke(tween.m_isReversed ? 1f - eased : eased);
            if (progress < 1f)
            {
                continue;
            }
            tween.m_elapsed = 0f;
            if (tween.m_loopCount > 1 || tween.m_loopCount < 0)
            {
                tween.m_loopCount = tween.m_loopCount > 0 ? tween.m_loopCount - 1 : tween.m_loopCount;
                tween.m_isReversed = tween.m_isPingPong && !tween.m_isReversed;
                continue;
            }
            s_tweens.Remove(tween);
            if (tween.m_onComplete != null)
            {
                Engine.Safely(tween.m_onComplete);
            }
        }
    }

    static LTDescr Add(GameObject p_target, float p_time, Action<float> p_apply)
    {
        LTDescr tween = new LTDescr { m_target = p_target, m_time = p_time, m_apply = p_apply };
        s_tweens.Add(tween);
        return tween;
    }

    static float Lerp(float p_from, float p_to, float p_progress)
    {
        return p_from + (p_to - p_from) * p_progress;
    }

    static float Ease(LeanTweenType p_ease, float p_progress)
    {
        float t = p_progress;
        switch (p_ease)
        {
            case LeanTweenType.easeInOutCubic:
                return t < 0.5f ? 4f * t * t * t : 1f - (float)Math.Pow(2f - 2f * t, 3) / 2f;
            case LeanTweenType.easeOutExpo:
                return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10f * t);
            case LeanTweenType.easeOutBounce:
                float[] starts = { 0f, 1.5f / 2.75f, 2.25f / 2.75f, 2.625f / 2.75f };
                float[] lifts = { 0f, 0.75f, 0.9375f, 0.984375f };
                int bounce = t < 1f / 2.75f ? 0 : t < 2f / 2.75f ? 1 : t < 2.5f / 2.75f ? 2 : 3;
                t -= starts[bounce];
                return 7.5625f * t * t + lifts[bounce];
            default:
                return t;
        }
    }
}
