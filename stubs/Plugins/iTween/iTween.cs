// Stand-in for iTween: the tweens called here take effect at once, in their end state.
using System.Collections;
using UnityEngine;

/// <summary>Tweening by argument tables; each tween jumps to its end state.</summary>
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutExpo, easeInOutExpo }

    /// <summary>Builds an argument table from name, value pairs.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Scales from the given scale to the current one: the end state is the current scale.</summary>
    public static void ScaleFrom(GameObject target, Hashtable args) { }

    /// <summary>Adds the "x", "y" and "z" degrees to the local rotation.</summary>
    public static void RotateAdd(GameObject target, Hashtable args)
    {
        Vector3 add = new Vector3(Arg(args, "x"), Arg(args, "y"), Arg(args, "z"));
        target.transform.localRotation = target.transform.localRotation * Quaternion.Euler(add);
    }

    static float Arg(Hashtable args, string name)
    {
        return args.ContainsKey(name) ? System.Convert.ToSingle(args[name]) : 0f;
    }
}
