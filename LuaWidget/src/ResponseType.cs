/*
 * Response objects parse a row's ResponseParam once, at construction. Later they produce values
 * that DestStateMap.ToDestState writes into the destination state's param slots. The base
 * constructor calls the virtual Parse, so subclass field initializers have already run but
 * subclass constructor bodies have not.
 */
using UnityEngine;
using System;
//效果类型
//为下个状态附带数值--比如 把随机时间传递给状态
public class ResponseTypeBase<T> where T : MonoBehaviour
{
    protected AICalculator<T> _ParentAI;
    public string Name;

    public ResponseTypeBase(string name, string param, AICalculator<T> pAI)
    {
        _ParentAI = pAI;
        Name = name;
        Parse(param);
    }
    /// <summary>
    /// Runs from the base constructor before any subclass constructor body. Overrides can rely only
    /// on fields that have inline initializers.
    /// </summary>
    protected virtual void Parse(string param)
    {
        
    }
}

public class RandomInt<T> : ResponseTypeBase<T> where T : MonoBehaviour
{
    private int min;
    private int max;
    public RandomInt(string name, string param, AICalculator<T> pAI)
        : base(name, param, pAI)
    {
        
    }

    protected override void Parse(string param)
    {
        // Expects "min|max"; Random.Range on ints excludes max, so "1|5" yields 1 to 4.
        string[] splits = param.Split('|');
        // Convert.ToInt16 throws on non-numeric or out-of-range text. A param without '|' makes
        // splits[1] throw, and a null param makes Split throw. Each of these propagates out of the
        // row's construction.
        min = Convert.ToInt16(splits[0]);
        max = Convert.ToInt16(splits[1]);
    }

    public int GetRandom()
    {
        return UnityEngine.Random.Range(min, max);
    }
}

public class RandomVector2<T> : ResponseTypeBase<T> where T : MonoBehaviour
{
    private float length;
    public RandomVector2(string name, string param, AICalculator<T> pAI)
        : base(name, param, pAI)
    {

    }

    protected override void Parse(string param)
    {
        // For example, "3" gives points inside a circle of radius 3 around the origin.
        length = Convert.ToSingle(param, System.Globalization.CultureInfo.InvariantCulture);
    }

    public Vector3 GetRandom()
    {
        Vector2 r = UnityEngine.Random.insideUnitCircle * length;
        // The circle lies in x and y with z zero.
        return (Vector3)r;
    }
}

public class ActionWithSound<T> : ResponseTypeBase<T> where T : MonoBehaviour
{
    private string _Action;
    /// <summary>
    /// Initialized inline, so it already exists when the base constructor calls Parse.
    /// </summary>
    private WeightCalculator<string> _SoundArr = new WeightCalculator<string>();
    public ActionWithSound(string name, string param, AICalculator<T> pAI)
        : base(name, param, pAI)
    {

    }

    protected override void Parse(string param)
    {
        // Pieces containing "audio" in any case become equally weighted sounds; the last other
        // piece becomes the action.
        string[] splits = param.Split('|');
        foreach (string e in splits)
        {
            // For example, "Wave|audio_a|Audio_b" gives the action Wave and two sounds, each with
            // weight 1.
            if (e.ToLower().Contains("audio"))
            {
                _SoundArr.AddElement(e,1);
            }
            else
            {
                _Action = e;
            }
        }
    }

    public string GetAction()
    {
        return _Action;
    }

    public string GetSound()
    {
        return _SoundArr.RandomGetElement();
    }
}
