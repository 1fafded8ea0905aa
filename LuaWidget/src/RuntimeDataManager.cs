/*
 * Owns one component for each subclass of RuntimeDataBase found in the executing assembly, all
 * attached to this GameObject and keyed by their concrete type. Initialize must run first: it
 * creates the components, then calls InitializeData on each of them. Every frame, Update ticks
 * each data object, raises the update event for each dirty one and clears its flag, then ticks the
 * timer center. On destroy, every object is finalized, and local data is finalized too when not in
 * network mode.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using AllStarProto;
using System.Reflection;
using System.Security.Cryptography;

/// <summary>
/// 管理数据的逻辑类
/// </summary>
public class RuntimeDataManager : MonoSingleton<RuntimeDataManager>
{
    /// <summary>
    /// Keyed by exact concrete type, so Get&lt;T&gt; finds an entry only when T is that exact
    /// class.
    /// </summary>
    public Dictionary<Type, RuntimeDataBase> RuntimeDataDic = new Dictionary<Type, RuntimeDataBase>();


    //数据更新通知（每帧）
    public delegate void UpdateCallback(RuntimeDataBase sender);          //数据更新委托
    public event UpdateCallback mUpdateCallbackEvent;       //数据更新事件

    #region Dataupdate
    public void AddUpdateEvent(UpdateCallback cb)        //注册数据更新事件
    {
        // Removing first and then adding means a handler registered twice is still invoked only
        // once per event.
        this.mUpdateCallbackEvent -= cb;
        this.mUpdateCallbackEvent += cb;
    }

    public void RemoveUpdateEvent(UpdateCallback cb)       //撤销数据更新事件
    {
        this.mUpdateCallbackEvent -= cb;
    }

    private void DoUpdate(RuntimeDataBase data)
    {
        if (this.mUpdateCallbackEvent != null)
            this.mUpdateCallbackEvent(data);
    }
    #endregion


    /// <summary>
    /// Walks up the BaseType chain and returns true only for strict descendants; for example,
    /// RuntimeBagsData reaches RuntimeDataBase and gets true, while RuntimeDataBase itself never
    /// meets itself on its own chain.
    /// </summary>
    private bool IsSubClassOf(Type type, Type baseType)
    {
        while (true)
        {
            Type temp = type.BaseType;
            if (temp == null)
            {
                return false;
            }
            else
            {
                if (temp.Equals(baseType))
                {
                    return true;
                }
                else
                {
                    type = temp;
                    continue;
                }
            }
        }
    }

    //注册运行时数据
    private void RegisterAllRuntimeDataClass()
    {
        List<Type> nameList = new List<Type>();
        Assembly dll = Assembly.GetExecutingAssembly();
        foreach (Type type in dll.GetTypes())
        {
            if (IsSubClassOf(type, typeof(RuntimeDataBase)))
            {
                if (type.ToString() == "RuntimeDataBase")
                {
                    continue;
                }
                nameList.Add(type);
            }
        }

        foreach (Type type2 in nameList)
        {
            // The ContainsKey check keeps a second registration pass from adding duplicate
            // components.
            if (!RuntimeDataDic.ContainsKey(type2))
            {
                RuntimeDataBase com = gameObject.AddComponent(type2) as RuntimeDataBase;
                RuntimeDataDic.Add(type2, com);
            }
        }
    }

    public void Initialize()
    {
        //执行RegisterAllRuntimeDataClass进入Mono.
        RegisterAllRuntimeDataClass();
        // Every component exists before any InitializeData runs, so an initializer can reach other
        // data objects through Get.
        foreach (KeyValuePair<Type, RuntimeDataBase> kv in RuntimeDataDic)
        {
            kv.Value.InitializeData();
        }
    }

    public void InitializeLocal()
    {
        foreach (KeyValuePair<Type, RuntimeDataBase> kv in RuntimeDataDic)
        {
            kv.Value.InitializeLocal();
        }
    }

    public void DoAllRequestFromServer()
    {
        // Starts only the bag fetch; the other data classes' DoAllRequestFromServer overrides are
        // not called here.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().GetBagsInfoFormServer();
    }

    private void OnDestroy()
    {
        foreach (KeyValuePair<Type, RuntimeDataBase> kv in RuntimeDataDic)
        {
            kv.Value.FinalizeData();
        }
        // FinalizeLocalData runs only outside network mode, and only after every object's
        // FinalizeData.
        if (!GameStateController.Instance.IsNetWorkMode)
        {
            foreach (KeyValuePair<Type, RuntimeDataBase> kv in RuntimeDataDic)
            {
                kv.Value.FinalizeLocalData();
            }
        }
    }
    // 每帧更新数据
    public void Update()
    {
        foreach (KeyValuePair<Type, RuntimeDataBase> kv in RuntimeDataDic)
        {
            kv.Value.Update();
            // The dirty flag is checked after Update, so a change made during the tick is
            // broadcast in the same frame, and the reset makes each change notify once.
            if (kv.Value.GetDirty())
            {
                DoUpdate(kv.Value);
                kv.Value.ResetDirty();
            }
        }
        Singleton<RuntimeTimerEventCenter>.Instance.Update();
    }

    // Helper functions
    public T Get<T>() where T : RuntimeDataBase
    {
        // Returns null for a type that is not registered, for example before Initialize has run.
        if (RuntimeDataDic.ContainsKey(typeof(T)))
        {
            return RuntimeDataDic[typeof(T)] as T;
        }
        else
        {
            return null;
        }
    }

    //收到登录的时候跳转场景则触发，把roleData的数据传进去
    public void SetPlayerData(sRole r, sGetRoleEquipResp eq)
    {
        Get<RuntimePlayerData>().SetCurrentRole(r);
        Get<RuntimePlayerData>().SetCurrentEquips(eq.equips);
    }

    //进入场景处理
    public void SetSceneData(string scene, string eventid)
    {
        Get<RuntimeSceneData>().SetSceneData(scene, eventid);
    }
}
