/*
 * Judge conditions that an AICalculator checks. Each is built with a name and a parameter string,
 * which the constructor hands to the virtual Parse, and Update then reports whether the condition
 * holds. The base holds only when Name is null. MoodCondition stores its parameter and always
 * holds. DistanceCondition compares distances from the calculator's parameter objects to the state
 * machine's entity.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class JudgeConditionBase<T> where T : MonoBehaviour
{
    protected AICalculator<T> _ParentAI;
    public string Name;

    public JudgeConditionBase(string name, string param, AICalculator<T> pAI)
    {
        _ParentAI = pAI;
        Name = name;
        // Parse is virtual and called from here, so an override runs before the derived
        // constructor's body.
        Parse(param);
    }

    public virtual void Parse(string param)
    {
       
    }

    public virtual bool Update()
    {
        if (Name == null)
        {
            return true;
        }
        return false;
    }

    public virtual void Reset()
    {
       
    }
}

public class MoodCondition<T> : JudgeConditionBase<T> where T : MonoBehaviour
{
    public WeightCalculator<string> _NameArr;
    public string _Mood;
    public MoodCondition(string name, string param, AICalculator<T> pAI)
        : base(name, param, pAI)
    {
        
    }

    public override void Parse(string param)
    {
        _Mood = param;
    }

    public override bool Update()
    {
        return true;
    }

    public override void Reset()
    {
        
    }
}
public class DistanceCondition<T> : JudgeConditionBase<T> where T : MonoBehaviour
{
    private string _Operation;
    private float _Value;
    public DistanceCondition(string name, string param, AICalculator<T> pAI)
        : base(name, param, pAI)
    {
        
    }

    public override void Parse(string param)
    {
        // The expected form is "operation:value", e.g. "<:5" gives operation "<" and value 5. A
        // missing value lands in the catch, logs an error and leaves the value at 0.
        string[] splits = param.Split(':');
        try
        {
            _Operation = splits[0];
            _Value = Convert.ToSingle(splits[1], System.Globalization.CultureInfo.InvariantCulture);
        }
        catch (Exception e)
        {
            ATrace.LogError("DistanceCondition Error");
        }
    }

    public override bool Update()
    {
        List<GameObject> observers = _ParentAI.GetParamObjects();
        foreach (GameObject g in observers)
        {
            // One matching observer is enough to return true, and an empty list returns false. "<"
            // is checked first, so an operation containing both signs compares with "<".
            if (_Operation.Contains("<"))
            {
                Vector3 pp = g.transform.position;
                T t = _ParentAI.mISM.GetEntity();
                if (Vector3.Distance(pp, t.transform.position) < _Value)
                {
                    return true;
                }
            }
            else if (_Operation.Contains(">"))
            {
                if (Vector3.Distance(g.transform.position, _ParentAI.mISM.GetEntity().transform.position) > _Value)
                {
                    return true;
                }
            }
        }
        //retrieve all parameter objects from _ParentAI
        //check if judgement is ok
        return false;
    }

    public override void Reset()
    {
        
    }
}
