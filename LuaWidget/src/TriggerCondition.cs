/*
 * Trigger conditions for an AICalculator. The base fires once after SetTrigger passes a parameter
 * equal to the one given at construction, and clears its flag as it reports true. WaitCondition
 * instead reads its parameter as seconds and holds once its timer has timed out.
 * TapCharacterCondition keeps the base behaviour.
 */
using UnityEngine;
using System;

public class TriggerConditionBase<T> where T: MonoBehaviour
{
    protected AICalculator<T> _ParentAI;
    public string Name;
    public string TriggerParam;
    protected bool bTrigger = false;
    public string CurrentTriggerParam;

    public TriggerConditionBase(string name, string param, AICalculator<T> pAI)
    {
        _ParentAI = pAI;
        Name = name;
        Parse(param);
    }

    public virtual void Parse(string param)
    {
        TriggerParam = param;
    }

    public virtual bool Update()
    {
        // With no name and no parameter the condition always holds.
        if (Name == null && TriggerParam == null)
        {
            return true;
        }
        // The trigger is used up on success. A SetTrigger with a different parameter leaves
        // bTrigger set, and it fires later only if a matching parameter overwrites
        // CurrentTriggerParam.
        if (bTrigger&&CurrentTriggerParam==TriggerParam)
        {
            bTrigger = false;
            return true;
        }
        return false;
    }

    public virtual void Reset()
    {
       
    }

    public virtual void SetTrigger(string Param)
    {
        bTrigger = true;
        CurrentTriggerParam = Param;
    }
}

public class WaitCondition<T> : TriggerConditionBase<T> where T : MonoBehaviour
{
    private CrudeElapsedTimer timer;
    public WaitCondition(string name, string param, AICalculator<T> pAI)
        : base(name, param, pAI)
    {
        
    }

    public override void Parse(string param)
    {
        try
        {
            // The parameter is parsed as seconds; if it is not a number, timer stays unassigned.
            float f = Convert.ToSingle(param, System.Globalization.CultureInfo.InvariantCulture);
            timer = new CrudeElapsedTimer(f);
        }
        catch (Exception e)
        {

        }
    }

    public override bool Update()
    {
        timer.Advance(Time.deltaTime);
        if (timer.TimeOutCount>0)
        {
            return true;
        }
        return false;
    }

    public override void Reset()
    {
        timer.Reset();
    }
}
public class TapCharacterCondition<T> : TriggerConditionBase<T> where T : MonoBehaviour
{
    
    public TapCharacterCondition(string name, string param, AICalculator<T> pAI)
        : base(name, param, pAI)
    {
        
    }

    public override void Parse(string param)
    {
        
            base.Parse(param);
    }

    public override bool Update()
    {
        return base.Update();
    }
}
