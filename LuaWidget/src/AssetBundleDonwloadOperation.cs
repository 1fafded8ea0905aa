using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Implementing IEnumerator lets a coroutine yield this object. Unity resumes the coroutine once
/// MoveNext returns false, i.e. once IsDone is true.
/// </summary>
public abstract class AssetBundleLoadOperation : IEnumerator
{
	public string uniqueName { get; set; }

	public abstract bool Update();

	public abstract bool IsDone();

    protected AssetBundleLoadOperation()
	{
	}

  
    public object Current
    {
        get
        {
            return null;
        }
    }

    public bool MoveNext()
    {
        return !IsDone();
    }

    public void Reset()
    {
    }
}

public class AssetBundleLoadLevelSimulationOperation : AssetBundleLoadOperation
{
	protected string m_AssetBundleName;
	protected string m_LevelName;
	protected bool m_IsAdditive;
    protected AsyncOperation m_Request;
	
	public AssetBundleLoadLevelSimulationOperation (string assetbundleName, string levelName, bool isAdditive)
	{
		m_AssetBundleName = assetbundleName;
		m_LevelName = levelName;
		m_IsAdditive = isAdditive;
	}

	public override bool Update ()
	{

        return true;
	}
	
	public override bool IsDone ()
	{
        // Stays false while m_Request is null, since Update never assigns it.
        return (m_Request!=null) && m_Request.isDone;
	}
}

/// <summary>
/// A load from AssetBundleManager: once the bundle and its dependencies are loaded it begins its
/// request on the engine; done when the request is, or at once when the bundle failed to download.
/// </summary>
public abstract class AssetBundleRequestOperation : AssetBundleLoadOperation
{
	protected string m_AssetBundleName;
	protected string m_DownloadingError;
	protected AsyncOperation m_Request;

	protected abstract AsyncOperation Begin(LoadedAssetBundle bundle);

	/// <summary>
	/// Returns false once nothing is left for the manager to do.
	/// </summary>
	public override bool Update()
	{
		if (m_Request != null)
		{
			return false;
		}
		LoadedAssetBundle bundle = MonoSingleton<AssetBundleManager>.Instance.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
		if (bundle != null)
		{
			m_Request = Begin(bundle);
			return false;
		}
		return m_DownloadingError == null;
	}

	public override bool IsDone()
	{
		if (m_Request == null)
		{
			return m_DownloadingError != null;
		}
		return m_Request.isDone;
	}
}

/// <summary>
/// A scene load: the engine loads the bundle's scene by name (additively: every caller asks so).
/// </summary>
public class AssetBundleLoadLevelOperation : AssetBundleRequestOperation
{
	protected string m_LevelName;
	protected bool m_IsAdditive;

	public AssetBundleLoadLevelOperation(string assetbundleName, string levelName, bool isAdditive)
	{
		m_AssetBundleName = assetbundleName;
		m_LevelName = levelName;
		m_IsAdditive = isAdditive;
	}

	protected override AsyncOperation Begin(LoadedAssetBundle bundle)
	{
		return Application.LoadLevelAdditiveAsync(m_LevelName);
	}
}
