/*
 * Step-through panel switcher. Start hides every panel in UIPanelList and shows the first; Next,
 * Pre and ToIndex then move the single active panel and call the exit and enter callbacks
 * registered through SetExitCallBack and SetEnterCallBack. _Current is the one shared position,
 * and each move looks up its index in the list again.
 */
using UnityEngine;
using System.Collections.Generic;

public class WizardUI : MonoBehaviour
{

    public List<GameObject> UIPanelList;

    private GameObject _Current;

    public delegate void OnPanelEventCallBackDelegate(GameObject go);

    public Dictionary<GameObject, OnPanelEventCallBackDelegate> EnterCBDic = new Dictionary<GameObject, OnPanelEventCallBackDelegate>();
    public Dictionary<GameObject, OnPanelEventCallBackDelegate> ExitCBDic = new Dictionary<GameObject, OnPanelEventCallBackDelegate>();

    // Use this for initialization
    void Start()
    {
        foreach(GameObject go in UIPanelList)
        {
            go.SetActive(false);
        }
        // With an empty list _Current stays null.
        if (UIPanelList.Count > 0)
        {
            _Current = UIPanelList[0];
            _Current.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Next()
    {
        int index = GetPanelIndex(_Current);
        // At the last panel the index stays put, so the same panel is set active again and its
        // enter callback runs again without an exit callback; Pre does the same at the first
        // panel.
        if (index < UIPanelList.Count - 1)
        {
            index++;

            _Current.SetActive(false);
            if (ExitCBDic.ContainsKey(_Current))
            {
                ExitCBDic[_Current](_Current);
            }
        }
        _Current = UIPanelList[index];
        _Current.SetActive(true);

        if (EnterCBDic.ContainsKey(_Current))
        {
            EnterCBDic[_Current](_Current);
        }      
    }
    
    public void Pre()
    {
        int index = GetPanelIndex(_Current);
        if (index > 0)
        {
            index--;

            _Current.SetActive(false);
            if (ExitCBDic.ContainsKey(_Current))
            {
                ExitCBDic[_Current](_Current);
            }
        }
        _Current = UIPanelList[index];
        _Current.SetActive(true);
        if (EnterCBDic.ContainsKey(_Current))
        {
            EnterCBDic[_Current](_Current);
        }
    }
    
    public void ToIndex(int index)
    {
        int exitindex = GetPanelIndex(_Current);

        // Moving to the current index does nothing; any other index fires the exit callback first,
        // then activates only the target. An index outside the list leaves every panel inactive
        // and _Current unchanged.
        if(exitindex != index)
        {
            if (ExitCBDic.ContainsKey(_Current))
            {
                ExitCBDic[_Current](_Current);
            }

            for(int i=0; i<UIPanelList.Count; i++)
            {
                GameObject go = UIPanelList[i];
                if(i == index)
                {
                    go.SetActive(true);
                    _Current = go;
                    if (EnterCBDic.ContainsKey(_Current))
                    {
                        EnterCBDic[_Current](_Current);
                    }
                }
                else
                {
                    go.SetActive(false);
                }
            }
        }
    }

    public void SetEnterCallBack(GameObject panel, OnPanelEventCallBackDelegate cb)
    {
        // Registering again for the same panel replaces the earlier callback, so each panel keeps
        // one callback.
        if (EnterCBDic.ContainsKey(panel))
        {
            EnterCBDic[panel] = cb;
        }
        else
        {
            EnterCBDic.Add(panel, cb);
        }
    }
    public void SetExitCallBack(GameObject panel, OnPanelEventCallBackDelegate cb)
    {
        if (ExitCBDic.ContainsKey(panel))
        {
            ExitCBDic[panel] = cb;
        }
        else
        {
            ExitCBDic.Add(panel, cb);
        }
    }

    private int GetPanelIndex(GameObject go)
    {
        int index = 0;
        foreach(GameObject obj in UIPanelList)
        {
            if (obj == go)
            {
                return index;
            }
            index++;
        }
        // A panel not in the list counts as index 0, so navigation from an unknown _Current
        // carries on from the first panel.
        return 0;
    }

}
