/*
 * Builds a transition table from a named XML config and, on each Update, picks at most one
 * transition out of the current state and pushes its destination onto the state machine. Rows are
 * grouped by source state name, then by trigger condition name, and each row becomes one
 * DestStateMap holding its trigger, two judges and response. The constructor and OnAddLine both
 * send a row dictionary down SrcStateMap.AddConditionMap to ConditionMap.AddDestStateMap, then
 * give the resulting DestStateMap the shared ISMStateMachine. Update tests the current state's
 * rows, keeps the passing rows at the highest priority, draws one by weight and calls ToDestState.
 * SetConditionTrigger arms named triggers from outside, and the param-object list supplies the
 * objects that distance judges measure against.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Table-driven transitions: source state, then trigger condition name, then destination state;
/// each row carries a trigger, up to two judges, a response, a priority and a weight.
/// </summary>
public class AICalculator<T> where T : MonoBehaviour
{
    /// <summary>
    /// Holds every row whose SrcState equals Name. Update and SetConditionTrigger walk every bucket
    /// and every list entry, so the trigger-name key only groups rows and plays no part in choosing
    /// among them.
    /// </summary>
    public class SrcStateMap<TT> where TT : MonoBehaviour
    {
        protected AICalculator<TT> _ParentAI;
        public string Name;
        /// <summary>
        /// Keyed by the TriggerCondition string. Each list entry is a separate ConditionMap, and
        /// AddConditionMap creates a new one for every row added under that trigger name.
        /// </summary>
        public Dictionary<string, List<ConditionMap<TT>>> mConditionMap = new Dictionary<string, List<ConditionMap<TT>>>();

        public SrcStateMap(string name, AICalculator<TT> pAI)
        {
            _ParentAI = pAI;
            Name = name;
        }

        /// <summary>
        /// The whole row dictionary is passed down, so DestStateMap reads its own columns from it.
        /// The return value is the DestStateMap built for this row, or whatever null
        /// AddDestStateMap reports back.
        /// </summary>
        public DestStateMap<TT> AddConditionMap(Dictionary<string, object> dic)
        {
            // Each indexer throws KeyNotFoundException if the row lacks that column, and "as
            // string" gives null for a non-string value. A null trigger_c makes ContainsKey throw
            // ArgumentNullException.
            string src_s = dic["SrcState"] as string;
            string dest_s = dic["DestState"] as string;
            string trigger_c = dic["TriggerCondition"] as string;
            string trigger_p = dic["TriggerParam"] as string;
            string judge_c1 = dic["JudgeCondition1"] as string;
            string judge_p1 = dic["JudgeParam1"] as string;
            string judge_c2 = dic["JudgeCondition2"] as string;
            string judge_p2 = dic["JudgeParam2"] as string;
            string res_t = dic["ResponseType"] as string;
            string res_p = dic["ResponseParam"] as string;

            ConditionMap<TT> cm = null;
            // Each row gets its own ConditionMap even when the trigger name repeats, so one source
            // and destination can have several rows with different triggers.
            if (mConditionMap.ContainsKey(trigger_c))
            {
                List<ConditionMap<TT>> l = mConditionMap[trigger_c];
                cm = new ConditionMap<TT>(trigger_c, _ParentAI);
                l.Add(cm);
            }
            else
            {
                //create new conditionmap list
                List<ConditionMap<TT>> cl_new = new List<ConditionMap<TT>>();
                mConditionMap.Add(trigger_c, cl_new);
                cm = new ConditionMap<TT>(trigger_c, _ParentAI);
                cl_new.Add(cm);
            }
            return cm.AddDestStateMap(dic);
        }
    }


    /// <summary>
    /// Its destination dictionary allows at most one DestStateMap per destination name within this
    /// ConditionMap.
    /// </summary>
    public class ConditionMap<TT> where TT : MonoBehaviour
    {
        protected AICalculator<TT> _ParentAI;
        public string ConditionName;
        public Dictionary<string, DestStateMap<TT>> mDestStateMap = new Dictionary<string, DestStateMap<TT>>();
        public ConditionMap(string name, AICalculator<TT> pAI)
        {
            _ParentAI = pAI;
            ConditionName = name;
        }

        public DestStateMap<TT> AddDestStateMap(Dictionary<string, object> dic)
        {
            string src_s = dic["SrcState"] as string;
            string dest_s = dic["DestState"] as string;
            
            DestStateMap<TT> dsm = null;
            // A duplicate destination within the same ConditionMap returns null, which callers
            // report as a duplicate row.
            if (mDestStateMap.ContainsKey(dest_s))
            {
            }
            else
            {
                // Parsing happens inside this constructor. A Parse that throws, such as RandomInt
                // with a malformed param, propagates out of AddConditionMap to the caller. In the
                // constructor that exception lands in the per-row catch, while OnAddLine passes it
                // on to its own caller.
                dsm = new DestStateMap<TT>(dic, _ParentAI);
                mDestStateMap.Add(dest_s, dsm);
            }
            return dsm;
        }
    }

    /// <summary>
    /// One table row. Update uses it to test the row, and ToDestState uses it to enter the
    /// destination.
    /// </summary>
    public class DestStateMap<TT> where TT : MonoBehaviour
    {
        protected AICalculator<TT> _ParentAI;
        /// <summary>
        /// Assigned by AICalculator right after AddConditionMap returns this row, and read only in
        /// ToDestState.
        /// </summary>
        public ISMStateMachine<TT> mISM;
        public string mSrcState;
        public string mDestState;
        public TriggerConditionBase<TT> mTriggerCondition;
        public JudgeConditionBase<TT> mJudgeCondition1;
        public JudgeConditionBase<TT> mJudgeCondition2;
        public ResponseTypeBase<TT> mResponseType;
        /// <summary>
        /// These defaults are overwritten in the constructor, which requires both the
        /// TriggerPriority and Weight keys.
        /// </summary>
        public int mPriority = 0;
        public int mWeight = 1;

        public DestStateMap(Dictionary<string, object> dic, AICalculator<TT> pAI)
        {
            _ParentAI = pAI;
            string src_s = dic["SrcState"] as string;
            string dest_s = dic["DestState"] as string;
            string trigger_c = dic["TriggerCondition"] as string;
            string trigger_p = dic["TriggerParam"] as string;
            string judge_c1 = dic["JudgeCondition1"] as string;
            string judge_p1 = dic["JudgeParam1"] as string;
            string judge_c2 = dic["JudgeCondition2"] as string;
            string judge_p2 = dic["JudgeParam2"] as string;
            string res_t = dic["ResponseType"] as string;
            string res_p = dic["ResponseParam"] as string;
            // Priority is parsed with ToInt16, so values beyond the Int16 range throw.
            mPriority = Convert.ToInt16(dic["TriggerPriority"]);
            // Here dic["Weight"] holds a string. A null string converts to 0, while an empty or
            // non-numeric string throws FormatException.
            mWeight = Convert.ToInt32(dic["Weight"]);
            mSrcState = src_s;
            mDestState = dest_s;

            // Each Create method matches exact, case-sensitive names. Any other value, including
            // empty or null, yields a placeholder whose Name is null, so the objects Update calls
            // are never null.
            mTriggerCondition = CreateTriggerCondition(trigger_c, trigger_p, _ParentAI);
            mJudgeCondition1 = CreateJudgeCondition(judge_c1, judge_p1, _ParentAI);
            mJudgeCondition2 = CreateJudgeCondition(judge_c2, judge_p2, _ParentAI);
            mResponseType = CreateResponseType(res_t, res_p, _ParentAI);
        }

        private TriggerConditionBase<TT> CreateTriggerCondition(string condition, string param, AICalculator<TT> pAI)
        {
            TriggerConditionBase<TT> tcond = null;
            if (condition == "Wait")
            {
                tcond = new WaitCondition<TT>(condition, param, pAI);
            }
            else if (condition == "TapCharacter")
            {
                tcond = new TapCharacterCondition<TT>(condition, param, pAI);
            }
            else
            {
                // An unknown or empty trigger name builds a base condition with null name and
                // param, which fires every update.
                tcond = new TriggerConditionBase<TT>(null, null, pAI);
            }
            return tcond;
        }

        private JudgeConditionBase<TT> CreateJudgeCondition(string judge, string param, AICalculator<TT> pAI)
        {
            JudgeConditionBase<TT> jcond = null;
            if (judge == "Mood")
            {
                jcond = new MoodCondition<TT>(judge, param, pAI);
            }
            else if (judge == "Distance")
            {
                jcond = new DistanceCondition<TT>(judge, param, pAI);
            }
            else
            {
                // Unknown judges build a base condition with a null name, which always passes.
                jcond = new JudgeConditionBase<TT>(null, null, pAI);
            }
            return jcond;
        }
        /// <summary>
        /// An unrecognised response name gives a placeholder with a null Name. ToDestState then
        /// passes no values to the destination before pushing it.
        /// </summary>
        private ResponseTypeBase<TT> CreateResponseType(string res, string param, AICalculator<TT> pAI)
        {
            ResponseTypeBase<TT> rsp = null;
            if (res == "RandomInt")
            {
                rsp = new RandomInt<TT>(res, param, pAI);
            }
            else if (res == "RandomVector2")
            {
                rsp = new RandomVector2<TT>(res, param, pAI);
            }
            else if (res == "ActionWithSound")
            {
                rsp = new ActionWithSound<TT>(res, param, pAI);
            }
            else
            {
                rsp = new ResponseTypeBase<TT>(null, null, pAI);
            }
            return rsp;
        }

        /// <summary>
        /// The destination state is looked up by name when the transition fires, not when the table
        /// is built. A state therefore only has to be registered in the state machine by the time
        /// its row is chosen.
        /// </summary>
        public void ToDestState()
        {
            // mISM is assigned by the caller after construction; ToDestState must not run before
            // that.
            ISMState<TT> dest = mISM.GetFromDic<ISMState<TT>>(mDestState);
            if (dest == null)
            {
                // If the destination is not registered, nothing is pushed. Update has already
                // reset this row's trigger, so the row must fire again before it gets another
                // chance.
                return;
            }
            // Response values go into param slot 1, and ActionWithSound also uses slot 2; the
            // destination state must read the same slots.
            if (mResponseType.Name == "RandomInt")
            {
                RandomInt<TT> ri = mResponseType as RandomInt<TT>;
                // For example, ResponseParam "1|5" puts a boxed int between 1 and 4 into slot 1. A
                // fresh value is drawn on every transition.
                dest.SetParam(1, (object)ri.GetRandom());
            }
            else if (mResponseType.Name == "RandomVector2")
            {
                RandomVector2<TT> r2 = mResponseType as RandomVector2<TT>;
                dest.SetParam(1, (object)r2.GetRandom());
            }
            else if (mResponseType.Name == "ActionWithSound")
            {
                ActionWithSound<TT> ws = mResponseType as ActionWithSound<TT>;
                dest.SetParam(1, ws.GetAction());
                dest.SetParam(2, ws.GetSound());
            }
            else if (mResponseType.Name == null)
            {
            }

            // Params are set before Push, so they are already in place when the state machine
            // receives the state.
            mISM.Push(dest);
        }
    }
    //--------------------------------------------------------------------//
    public ISMStateMachine<T> mISM;
    /// <summary>
    /// The top of the table, keyed by SrcState. Update and SetConditionTrigger look up only the
    /// entry for the current state name and ignore all other entries.
    /// </summary>
    private Dictionary<string, SrcStateMap<T>> mSrcStateMap = new Dictionary<string, SrcStateMap<T>>();
    /// <summary>
    /// A scratch list reused on every Update and cleared at its start, so no candidate carries over
    /// between frames.
    /// </summary>
    private List<DestStateMap<T>> mAllOKDest = new List<DestStateMap<T>>();
    /// <summary>
    /// A weighted picker rebuilt on each Update from only the passing rows at the top priority.
    /// </summary>
    private WeightCalculator<DestStateMap<T>> mDestWeightCalculator = new WeightCalculator<DestStateMap<T>>();

    //all object related to AI
    private List<GameObject> ParamObjects = new List<GameObject>();

    /// <summary>
    /// Each main key in the named XML table is one row. All columns are read as strings and packed
    /// into the same dictionary shape that OnAddLine accepts, so both paths build rows identically.
    /// </summary>
    public AICalculator(ISMStateMachine<T> ism, string tablename)
    {
        mISM = ism;
        XmlConfigReader cr = XmlConfigReader.FromXmlConfig(tablename);
        foreach (var k in cr.GetMainKeys())
        {
            // A row with a missing column or bad number throws and is skipped silently by the
            // empty catch.
            try
            {
                string src_s = cr.GetValue<string>(k, "SrcState");
                string dest_s = cr.GetValue<string>(k, "DestState");
                string trigger_c = cr.GetValue<string>(k, "TriggerCondition");
                string trigger_p = cr.GetValue<string>(k, "TriggerParam");
                string judge_c1 = cr.GetValue<string>(k, "JudgeCondition1");
                string judge_p1 = cr.GetValue<string>(k, "JudgeParam1");
                string judge_c2 = cr.GetValue<string>(k, "JudgeCondition2");
                string judge_p2 = cr.GetValue<string>(k, "JudgeParam2");
                string res_t = cr.GetValue<string>(k, "ResponseType");
                string res_p = cr.GetValue<string>(k, "ResponseParam");

                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("SrcState", src_s);
                dic.Add("DestState", dest_s);
                dic.Add("TriggerCondition", trigger_c);
                dic.Add("TriggerParam", trigger_p);
                dic.Add("JudgeCondition1", judge_c1);
                dic.Add("JudgeParam1", judge_p1);
                dic.Add("JudgeCondition2", judge_c2);
                dic.Add("JudgeParam2", judge_p2);
                dic.Add("ResponseType", res_t);
                dic.Add("ResponseParam", res_p);
                // Priority and weight stay strings here. DestStateMap converts them, so a bad
                // number throws inside AddConditionMap.
                dic.Add("TriggerPriority", cr.GetValue<string>(k, "TriggerPriority"));
                dic.Add("Weight", cr.GetValue<string>(k, "Weight"));
                SrcStateMap<T> cur = null;
                // Rows are grouped by source state in table order. The first row for a state
                // creates its SrcStateMap, and later rows with the same SrcState join it.
                if (mSrcStateMap.ContainsKey(src_s))
                {
                    cur = mSrcStateMap[src_s];
                }
                else
                {
                    cur = new SrcStateMap<T>(src_s, this);
                    mSrcStateMap.Add(src_s, cur);
                }
                DestStateMap<T> dsm = cur.AddConditionMap(dic);
                //if success to addConditionMap
                if (dsm != null)
                {
                    // Each row gets the state machine reference so ToDestState can look up and
                    // push states. Without it, firing the row would fail.
                    dsm.mISM = mISM;
                }
                else
                {
                    ATrace.LogError("Src State or Dest State In AI Table Maybe Duplicated!Check The XLSX Table!");
                }
            }
            catch (Exception e)
            {

            }
        }
    }

    /// <summary>
    /// Adds one already-built row dictionary through the same path as the constructor, but without
    /// a try/catch. A row with a missing key or bad number therefore throws to the caller.
    /// </summary>
    public bool OnAddLine(string key, Dictionary<string, object> dic, string[] args)
    {
        string src_s = dic["SrcState"] as string;
        SrcStateMap<T> cur = null;
        if (mSrcStateMap.ContainsKey(src_s))
        {
            cur = mSrcStateMap[src_s];
        }
        else
        {
            cur = new SrcStateMap<T>(src_s, this);
            mSrcStateMap.Add(src_s, cur);
        }
        DestStateMap<T> dsm = cur.AddConditionMap(dic);
        //if success to addConditionMap
        if (dsm != null)
        {
            dsm.mISM = mISM;
        }
        else
        {
            ATrace.LogError("Src State or Dest State In AI Table Maybe Duplicated!Check The XLSX Table!");
            return false;
        }
        // Returns false on both paths, so the result does not signal success.
        return false;
    }
    /// <summary>
    /// Duplicates are ignored, so each object is tested once per distance judge.
    /// </summary>
    public void AddParamObject(GameObject obj)
    {
        if (!ParamObjects.Contains(obj))
        {
            ParamObjects.Add(obj);
        }
    }
    public void RemoveParamObject(GameObject obj)
    {
        if (ParamObjects.Contains(obj))
        {
            ParamObjects.Remove(obj);
        }
    }
    /// <summary>
    /// Returns the live list itself, so judges see additions and removals made through
    /// AddParamObject and RemoveParamObject at once.
    /// </summary>
    public List<GameObject> GetParamObjects()
    {
        return ParamObjects;
    }


    /// <summary>
    /// Evaluates only the rows of CurrentStateName and fires at most one transition per call. A
    /// state name with no rows still clears the picker and leaves nothing to choose.
    /// </summary>
    public void Update(string CurrentStateName)
    {
        // Candidates are rebuilt each frame, and biggest_prior starts at int.MinValue, so only rows
        // at the top passing priority compete, and negative priorities lose against 0-priority rows
        // only when both pass.
        mAllOKDest.Clear();
        mDestWeightCalculator.Clear();
        int biggest_prior = int.MinValue;
        if (mSrcStateMap.ContainsKey(CurrentStateName))
        {
            SrcStateMap<T> sm = mSrcStateMap[CurrentStateName];
            foreach (var k in sm.mConditionMap)
            {
                List<ConditionMap<T>> cms = k.Value;

                foreach (ConditionMap<T> em in cms)
                {
                    foreach (var k1 in em.mDestStateMap)
                    {
                        DestStateMap<T> ds = k1.Value;
                        bool bJudgePass1 = true;
                        bool bJudgePass2 = true;
                        // Judges run only after the trigger fires; a TapCharacter trigger is
                        // consumed by this Update even if a judge then fails.
                        if (ds.mTriggerCondition.Update())
                        {

                            if (ds.mJudgeCondition1 != null)
                            {
                                if (!ds.mJudgeCondition1.Update())
                                {
                                    bJudgePass1 = false;
                                }
                            }
                            if (ds.mJudgeCondition2 != null)
                            {
                                if (!ds.mJudgeCondition2.Update())
                                {
                                    bJudgePass2 = false;
                                }
                            }
                            if (bJudgePass1 && bJudgePass2)
                            {
                                biggest_prior = Mathf.Max(ds.mPriority, biggest_prior);
                                mAllOKDest.Add(ds);
                            }
                        }
                    }
                }

            }
        }
        //根据阈值进行判定，保留优先级最高的一个判定项
        foreach (var de in mAllOKDest)
        {
            // Every passing row has its trigger reset, including lower-priority ones, so Wait
            // timers restart whether or not their row was chosen.
            if (de.mPriority == biggest_prior)
            {
                // For example, take passing rows with priorities 1, 3 and 3 and weights 5, 1 and
                // 2. biggest_prior ends at 3, so only the two priority-3 rows enter the picker,
                // with weights 1 and 2, and the weight-5 row is dropped.
                mDestWeightCalculator.AddElement(de, de.mWeight);
            }
            de.mTriggerCondition.Reset();
        }
        //根据优先级顺序，随机一个常用的，然后保留所有判定
        DestStateMap<T> dssm = mDestWeightCalculator.RandomGetElement();
        if (dssm != null)
        {
            // Only the chosen row's response is evaluated, so random response values are drawn
            // only for the transition that actually fires.
            dssm.ToDestState();
        }
        
    }

    /// <summary>
    /// Arms triggers only in the current state's rows. The flag stays set on those rows until one
    /// of their Updates consumes it, even if the state changes before then.
    /// </summary>
    public void SetConditionTrigger(string CurrentStateName, string Name,string Param)
    {
        if (mSrcStateMap.ContainsKey(CurrentStateName))
        {
            SrcStateMap<T> sm = mSrcStateMap[CurrentStateName];
            foreach (var k in sm.mConditionMap)
            {
                List<ConditionMap<T>> cms = k.Value;

                foreach (ConditionMap<T> em in cms)
                {
                    foreach (var k1 in em.mDestStateMap)
                    {
                        DestStateMap<T> ds = k1.Value;
                        // Sets every trigger with this name in the current state; each row then
                        // compares the param to its own TriggerParam.
                        if (ds.mTriggerCondition.Name == Name)
                        {
                            ds.mTriggerCondition.SetTrigger(Param);
                        }
                    }
                }
            }
        }
    }
}
