/*
 * Game UI for the AR show screen. On Start it sets the download state on the global navigation.
 * When ARBagsMgr asks for a preview, it hides the loading cover and searches the index package
 * frame for the bag ID.
 */
using UnityEngine;

public class ARShowUI : GameUI
{
	public GameObject _LoadingCover;
	private void Awake()
	{
		base.Awake();
	}

	private void Start()
	{
		base.Start();
		_GlobalNavigation.SetDownloadState();
		StartPreview ();
	}

	public void StartPreview()
	{
		if (Singleton<ARBagsMgr>.Instance.NeedPreView())
		{
			_LoadingCover.SetActive(false);
			// A search runs only for a positive bag ID. Reset then runs, so the same preview is
			// not triggered again.
			if (Singleton<ARBagsMgr>.Instance.GetBagInfoID() > 0)
			{
				ARIndexPkgFrame _Frame = mFrameCollection.Get("ARIndexPkgFrame") as ARIndexPkgFrame;
				_Frame._SearchInput.value = Singleton<ARBagsMgr>.Instance.GetBagInfoID().ToString();
				_Frame.OnSearch();
				Singleton<ARBagsMgr>.Instance.Reset();
			}
		}
	}
}
