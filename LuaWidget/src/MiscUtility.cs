/*
 * Groups unrelated static helpers for time, transforms, particles, characters and arrays. The time
 * helpers share one convention: a time is a count of whole seconds since midnight 1970-01-01 on
 * the local clock. GetTimeLong produces such counts, and GetTimeString, GetTargetTime and
 * GetResidualTime turn them back into text. The reparenting helpers differ in which local values
 * survive the move.
 */
using System;
using System.Text;
using UnityEngine;
using ProtoBuf;

/// <summary>
/// - Convert time.
/// </summary>
public static class MiscUtility
{
    public static long timeDiff = 0;

    public static long GetTimeLong()
    {
        DateTime dt = new DateTime(1970, 1, 1);
        // Ticks are 100 ns, so dividing by 10,000,000 gives whole seconds, truncated. DateTime.Now
        // makes this local wall-clock time, which differs from GetUtcTimeLong by the local UTC
        // offset.
        long time = (DateTime.Now.Ticks - dt.Ticks) / (10000 * 1000);
        return time;
    }

    public static long GetUtcTimeLong()
    {
        DateTime dt = new DateTime(1970, 1, 1);
        long time = (DateTime.UtcNow.Ticks - dt.Ticks) / (10000 * 1000);
        return time;
    }

    public static string GetTime()
    {
        return GetTimeLong().ToString();
    }

    public static string GetTimeString(long ticksecond)
    {
        DateTime origin = new DateTime(1970, 1, 1);
        // Reverses GetTimeLong: 90 seconds gives 1970-01-01 00:01:30.
        long tick = origin.Ticks + ticksecond * 10000000;
        string str = DateTime.FromBinary(tick).ToString("yyyy-MM-dd HH:mm:ss");
        return str;
    }

    public static long GetTimeLong(long tick)
    {
        DateTime dt = new DateTime(1970, 1, 1);
        // Takes a raw tick count such as DateTime.Ticks, not seconds.
        long time = (tick - dt.Ticks) / (10000 * 1000);
        return time;
    }

    public static string GetTargetTime(long tick)
    {
        DateTime dt = new DateTime(1970, 1, 1);
        // Formatted with the current culture's short time pattern.
        return dt.AddTicks(10000000 * tick).ToShortTimeString();
    }

    public static string GetResidualTime(long tick)
    {
        DateTime dt = new DateTime(1970, 1, 1);
        var targetime = dt.AddTicks(10000000 * tick);

        // A target at or before now gives an empty string.
        if (targetime <= DateTime.Now)
        {
            return string.Empty;
        }

        var span = targetime - DateTime.Now;
        var sb = new StringBuilder();

        // Zero parts are skipped: 1 day, 0 hours, 3 minutes and 0 seconds gives 1天3分.
        if (span.Days != 0)
        {
            sb.Append(span.Days).Append("天");
        }

        if(span.Hours != 0)
        {
            sb.Append(span.Hours).Append("时");
        }

        if (span.Minutes != 0)
        {
            sb.Append(span.Minutes).Append("分");
        }

        if (span.Seconds != 0)
        {
            sb.Append(span.Seconds).Append("秒");
        }

        return sb.ToString();
    }

    public static float GetLeftTimePercentage(long finishtime, int totaltime)
    {
        long nowTime = GetTimeLong();
        long leftTime = finishtime - nowTime;
        // Example: finish at 1000, now 900 and total 200 give 0.5. The result turns negative after
        // the finish time, and a totaltime of 0 gives an infinite or NaN float.
        float percent = (float)leftTime / (float)totaltime;
        return percent;
    }

    /// <summary>
    /// 按照scale修改粒子系统的startspeed,startsize,gravitymodifier
    /// </summary>
    public static void SetParticleScale(ParticleSystem system, float scale)
    {
        // Multiplies the current values, so two calls with 2 scale them by 4.
        system.startSpeed *= scale;
        system.startSize *= scale;
        system.gravityModifier *= scale;
    }

    public static void ChangeTransformParentZeroNoScale(Transform destparent, Transform t, bool active = true)
    {
        // Assigning parent keeps the world scale by changing localScale, which this method leaves
        // alone; only position and rotation are zeroed.
        t.parent = destparent;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.gameObject.SetActive(active);
    }

    public static void ChangeTransformParentZero(this Transform destparent, Transform t, bool active = true)
    {
        t.parent = destparent;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        t.gameObject.SetActive(active);
    }

    public static void ChangeTransformParent(Transform destparent, Transform t, bool active = true)
    {
        // The local values are saved first because assigning parent rewrites them to keep the
        // world pose. Restoring them keeps the same local pose under the new parent.
        Vector3 pos = t.localPosition;
        Quaternion rot = t.localRotation;
        Vector3 s = t.localScale;
        t.parent = destparent;
        t.localPosition = pos;
        t.localRotation = rot;
        t.localScale = s;
        t.gameObject.SetActive(active);
    }

    public static void SetTransform(this Transform src, Transform dest)
    {
        // Gives dest the same parent and local pose as src.
        dest.parent = src.parent;
        dest.localPosition = src.localPosition;
        dest.localRotation = src.localRotation;
        dest.localScale = src.localScale;
    }

    public static void ClearChildren(this Transform t)
    {
        while (t.childCount > 0)
        {
            // DestroyImmediate lowers childCount at once, which this loop needs in order to end. A
            // deferred Destroy would leave child 0 in place.
            GameObject.DestroyImmediate(t.GetChild(0).gameObject);
        }
    }

    public static void SetLayerRecuresive(Transform parent, string layername = "CharacterPhysics")
    {
        int layer = LayerMask.NameToLayer(layername);
        parent.gameObject.layer = layer;

        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild(i);
            SetLayerRecuresive(child, layername);
        }
    }

    public static void SetLayerRecuresive(Transform parent, int layer)
    {
        parent.gameObject.layer = layer;

        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild(i);
            SetLayerRecuresive(child, layer);
        }
    }

    public static Transform FindTransformRecursive(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild(i);

            // Depth first: each child is tested before its subtree, and the first match in that
            // order wins. The parent itself is never tested.
            if (child.name == name)
            {
                return child;
            }

            Transform trans = FindTransformRecursive(child, name);

            if (trans != null)
            {
                return trans;
            }
        }

        return null;
    }

    public static bool IsChinese(char ch)
    {
        char cmin = '\u4e00';
        char cmax = '\u9fa5';

        // The two comparisons have opposite signs, or one is zero, only when ch lies between the
        // bounds inclusive, so only then is the product not positive.
        return (ch.CompareTo(cmin) * ch.CompareTo(cmax) <= 0);
    }

    public static T GetRandomValue<T>(T[] array)
    {
        if (array == null)
        {
            return default(T);
        }

        // The int overload of Range excludes its upper bound, so index is a valid position. An
        // empty array gives 0 and falls through to the default.
        int index = UnityEngine.Random.Range(0, array.Length);

        for (int i = 0; i < array.Length; ++i)
        {
            T v = array[i];

            if (i == index)
            {
                return v;
            }
        }

        return default(T);
    }
}
