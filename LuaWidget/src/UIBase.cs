/*
 * Base for screens. Awake caches the UIFrameCollection required on the same object and has
 * GameStateController remove the loading root. While the screen is enabled, OnDoUpdate is
 * registered with RuntimeDataManager, so subclasses override it to react to runtime data changes.
 */
using UnityEngine;

[RequireComponent(typeof(UIFrameCollection))]
public class UIBase : MonoBehaviour 
{
    [HideInInspector]
	public BaseLogic _Logic;
	protected UIFrameCollection	mFrameCollection;

    protected virtual void Awake()
    {
        if (mFrameCollection == null)
        {
            mFrameCollection = gameObject.GetComponent<UIFrameCollection>();           
        }
        GameStateController.Instance.RemoveLoadingRoot();
    }
    protected virtual void Start()
    {

    }

    protected virtual void Update()
    {

    }
    public void SetLogic(BaseLogic logic)
    {
        _Logic = logic;
    }
    protected virtual void OnEnable()
    {
        MonoSingleton<RuntimeDataManager>.Instance.AddUpdateEvent(OnDoUpdate);
    }
    protected virtual void OnDisable()
    {
        // Unregistering here keeps a disabled screen from receiving data updates.
        MonoSingleton<RuntimeDataManager>.Instance.RemoveUpdateEvent(OnDoUpdate);
    }
    protected virtual void OnDoUpdate(RuntimeDataBase basedata)
    {
    
    }


	public UIFrameCollection GetFrameCollection()
	{
		return mFrameCollection;
	}


}
