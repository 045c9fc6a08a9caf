// Stand-in for LeanTween, a tweening library that no registry serves: move() slides a transform's
// position to a point over the given time, frame by frame, then calls what setOnComplete gave it.
using System;
using UnityEngine;

public class LTDescr
{
    internal Action onComplete;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }
}

public static class LeanTween
{
    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        var tween = new LTDescr();
        Vector3 from = gameObject.transform.position;
        float passed = 0;
        Host.OnFrame(() =>
        {
            passed += Host.DeltaTime;
            float done = Math.Min(passed / time, 1f);
            gameObject.transform.position = from + (to - from) * done;
            if (done < 1)
            {
                return false;
            }
            tween.onComplete?.Invoke();
            return true;
        });
        return tween;
    }
}
