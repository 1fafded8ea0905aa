/*
 * Base class for runtime data stores. Its lifecycle hooks default to success or no-op, and it
 * keeps a dirty flag that subclasses set when their data changes and consumers read and reset. It
 * also keeps a FIFO queue of network callbacks for each name, so replies are handed out in request
 * order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;
using PMDefine;
using PM;

//数据库基类
public class RuntimeDataBase:MonoSingleton<RuntimeDataBase>
{
    /// <summary>
    /// Set by DoAllRequestFromServer; subclasses check it to request from the server only once.
    /// </summary>
    protected bool bHaveRequestFromServer;
  
    bool bDirty = false;


    protected Dictionary<string, Queue<NetworkCommandBase.OnReceiveDelegate>> _CallbackDic = new Dictionary<string, Queue<NetworkCommandBase.OnReceiveDelegate>>();
    public virtual bool InitializeData()
    {
        return true;
    }
    public virtual void FinalizeData()
    {
       
    }
    public virtual bool InitializeLocal()
    {
        return true;
    }
   
    public virtual void DoAllRequestFromServer()
    {
        bHaveRequestFromServer = true;
    }
    public virtual void FinalizeLocalData()
    {
       
    }
    public virtual void Update() { }
   
   
    protected void SetDirty()
    {
        this.bDirty = true;
    }
    public void ResetDirty()
    {
        this.bDirty = false;
    }
    public bool GetDirty()
    {
        return this.bDirty;
    }
    
    /// <summary>
    /// Null is enqueued too, so it still takes a slot and keeps later callbacks paired with their
    /// replies; the method always returns true.
    /// </summary>
    protected bool SetCallback(string name, NetworkCommandBase.OnReceiveDelegate cb=null)
    {
        if(_CallbackDic.ContainsKey(name))
        {
            _CallbackDic[name].Enqueue(cb);        
        }else
        {
            _CallbackDic[name] = new Queue<NetworkCommandBase.OnReceiveDelegate>();
            _CallbackDic[name].Enqueue(cb);
        }
        return true;
    }
    /// <summary>
    /// Each reply dequeues one callback, oldest first; a null one is used up without a call, and a
    /// missing or empty queue does nothing.
    /// </summary>
    protected void DoCallback(string name, object obj, int errorcode)
    {
        if(_CallbackDic.ContainsKey(name)&&_CallbackDic[name].Count>0)
        {
            NetworkCommandBase.OnReceiveDelegate cb = _CallbackDic[name].Dequeue();
            if (cb != null)
            {
                cb(obj, errorcode);
            }
        }
        
    }
  
  
}
