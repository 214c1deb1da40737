/*
 * Coroutine helpers that call back once per frame with a value tweened between two ends over a
 * duration in seconds.
 */
using UnityEngine;
using System;
using System.Collections;

public class MyTween
{

    public static IEnumerator To(float duration, Action<float> callback)
    {
        return To(duration, 0f, 1f, callback);
    }
    public static IEnumerator To(float duration, float startValue, float endValue, Action<float> callback)
    {
        float start = Time.time;
        float end = duration + start;
        float durationInv = 1f / duration;
        float startMulDurationInv = start / duration;
        float t = Time.time;

        Debug.Log("test003");

        while (t < end)
        {
            t = Time.time;
            // The progress is (t - start) / duration, clamped by Lerp. With duration 2 started at
            // time 10, t = 11 gives the midpoint.
            callback(Mathf.Lerp(startValue, endValue, (t * durationInv) - startMulDurationInv));
            yield return null;
        }
    }
}
