/*
 * Lists the AR zip packages of one star in a scroll view. Fill asks RuntimeARPackageData to fetch
 * the star's package list from the server. OnDoUpdate runs when runtime data changes: it rebuilds
 * the items and then starts CheckVersion, which clears them again and recreates each one with a
 * state taken from comparing server and local MD5 values. mCurrentStar is set in Fill and read by
 * OnDoUpdate, OnCheckVersion and CheckFileMd5, so Fill must have received a sAllStarInfo before
 * any of them runs. OnBack will not leave the frame while any item is still downloading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllStarProto;

public class ARShowARListFrame : UIFrameWithScrollView
{
	sAllStarInfo mCurrentStar;

	void Start()
	{
		base.Start();
	}

	void OnDestroy()
	{
		StopAllCoroutines();
	}
	
	override protected IEnumerator Fill(object data)
	{
		yield return base.Fill(data);
		sAllStarInfo stardata = data as sAllStarInfo;
		if (stardata != null) {
			mCurrentStar = stardata;
			// The only difference between the two requests is the boolean flag, which is false for
			// a star named exactly "Player" and true for every other star.
			if(stardata.name == "Player") {
				MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().GetStarPackageFromServer(stardata.id, false, null);
			} else {
				MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().GetStarPackageFromServer(stardata.id, true, null);
			}
		}
	}
	
	override protected void OnDoUpdate(RuntimeDataBase basedata)
	{
		base.OnDoUpdate(basedata);
		
		RuntimeARPackageData rarp = basedata as RuntimeARPackageData;
		if (rarp != null) {
			// _Collection is a Unity object, so this test also fails for a destroyed component,
			// not only for null.
			if(_Collection) {
				_Collection.ClearItems();
			}
			List<sAllStarArZip> zDatas = rarp.GetStarZipDataList(mCurrentStar.id);
			foreach(sAllStarArZip zData in zDatas) {
				// Every item starts as not downloaded. CheckVersion replaces these items with ones
				// whose state is based on MD5.
				CreateItem(zData, ARListItem.ENUMITEMDOWNLOADSTATE.EDS_NOTDOWNLOAD);
			}
			_Grid.Reposition();
			// CheckVersion rebuilds the list that was just built, so the state each item finally
			// shows comes from CheckFileMd5.
			StartCoroutine(CheckVersion(mCurrentStar.id));
		}
	}

	public ARListItem CreateItem(sAllStarArZip zipData, ARListItem.ENUMITEMDOWNLOADSTATE state)
	{
		ARListItem item = _Collection.CreateItem<ARListItem> ();
		item._DState = state;
		item.Fill (zipData, this.OnItemClick);
		return null;
	}
	
	public void OnItemClick(UIItemBase item)
	{
		ARListItem zitem = item as ARListItem;
		zitem.OnClickItem ();
	}

	public void OnBack()
	{
		bool isdownloading = false;
		var items = _Collection._Items;
		foreach(UIItemBase item in items) {
			ARListItem zitem = item as ARListItem;
			// One downloading item is enough to block leaving, so the scan stops at the first one
			// found.
			if(zitem != null && zitem._DState == ARListItem.ENUMITEMDOWNLOADSTATE.EDS_DOWNLOADING) {
				isdownloading = true;
				break;
			}
		}
		if (isdownloading) {
			string msg = Singleton<ASLocalization>.Instance.GetString("DOWNLOADING_WAIT");
			MonoSingleton<UIMessage>.Instance.Show(msg, 2.0f);
			return;
		}
		if (_Collection)
		{
			_Collection.ClearItems();
		}
		ARShowUI gui = GameStateController.Instance.GetCurrentUI<ARShowUI>();
		if(gui != null)
		{
			gui.GetFrameCollection ().Show ("StarList", null);
		}
	}
	
	public void OnCheckVersion()
	{
		StartCoroutine(CheckVersion(mCurrentStar.id));
	}
	
	private IEnumerator CheckVersion(long starid)
	{
		_Collection.ClearItems();
		RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData> ();
		CheckFileMd5();
		// Waits one frame so the new items exist before the grid lays them out.
		yield return 0;
		_Grid.Reposition ();
	}
	
	private void CheckFileMd5()
	{
		RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData> ();
		List<sAllStarArZip> zDatas = data.GetStarZipDataList(mCurrentStar.id);
		foreach(sAllStarArZip zData in zDatas) {
			ZipVersionHelper helper = data.GetCurrentLocalVersionFile(zData.path);
			string serverMd5 = zData.md5;
			string localMd5 = helper.GetFileMd5(zData.fileName);
			// Packages without a server MD5 get no item. When the local MD5 is empty the state is
			// not downloaded. When it differs from the server value the state is out of date, and
			// when it matches the state is up to date.
			if (serverMd5!=string.Empty) {
				if(serverMd5!=localMd5 && localMd5!=string.Empty) {
					CreateItem(zData, ARListItem.ENUMITEMDOWNLOADSTATE.EDS_OUTOFDATE);
				}
				else if (serverMd5!=localMd5 && localMd5==string.Empty) {
					CreateItem(zData, ARListItem.ENUMITEMDOWNLOADSTATE.EDS_NOTDOWNLOAD);
				}
				else if (serverMd5==localMd5) {
					CreateItem(zData, ARListItem.ENUMITEMDOWNLOADSTATE.EDS_UPTODATE);
				}
			}
		}
	}
	
	public override void Close()
	{
		// Clears the items before base.Close so reopening the frame does not show stale entries.
		if (_Collection)
		{
			_Collection.ClearItems();
		}
		base.Close ();
	}
}
