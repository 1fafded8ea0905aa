/*
 * Runs an AR show session on top of ARExerciseBase. It configures the tracking SDK in mSDK with a
 * tracking-data file and creates one metaioTracker per configured item, numbered by cosID from 1.
 * Tracker found and lost events become theaters that TheaterManager shows or hides.
 * _CurrentStarName and _CurrentPackageName select the ARShowConfig entries that every lookup uses,
 * so SetStarPackage must run, directly or through OpenTracking or OpenIndexPkgFrame, before
 * tracker events arrive. _PlayingCosIDList holds the cosIDs whose theater is showing. FoundTheater
 * leaves at most one entry in it, and CheckFoundCount keeps the target image and the stop button
 * in step with it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;

public class ARShowExercise : ARExerciseBase
{
	//Timer
	private CrudeElapsedTimer _FoundTimer;
	/// <summary>
	/// Created only by OpenTracking when the star has no target image. It is set to null once a
	/// theater is found, which stops the repeated Set2Instant2D calls.
	/// </summary>
	private CrudeElapsedTimer _InstantTimer;

	//Tracker config
	public GameObject _TrackerPrefab;

	public FullScreenMeshHelper _FullScreenHelper;
	public GameObject _StopBtn;
	//play theater
	
	private List<int> _PlayingCosIDList = new List<int>();
	private string _CurrentStarName = string.Empty;
	private string _CurrentPackageName = string.Empty;

	public override string GetSelfName()
	{
		return "arshow";
	}
	
	public void OpenIndexPkgFrame()
	{
		SetStarPackage ("IndexPkg", "indexpkg");
		ARShowConfig.IndexPkg ic = Singleton<ARShowConfig>.Instance.GetIndexPkg();
		// The index package has its own tracking-data file under the index package save path, not
		// under a star folder.
		string tp = AssetBundlePlatformPathManager.GetFullSaveZipIndexPkgPathOnDevice() + "TrackingData_MarkerlessFast.xml";		
		mSDK.gameObject.SetActive (true);				
		mSDK.ResetTrackingConfiguration (tp);
		MonoSingleton<TheaterManager>.Instance.Clear ();
		// Existing trackers are destroyed and the dictionary is cleared first, so the new cosIDs
		// can start again at 1 without Add throwing on a duplicate key.
		foreach (KeyValuePair<int,metaioTracker> kv in mTrackersDic)
		{
			DestroyImmediate (kv.Value.gameObject);
		}
		mTrackersDic.Clear ();
		int trackersNum = ic._ItemCollection.Count;
		for (int i = 0; i < trackersNum; i++) {
			GameObject newTracker = Instantiate (_TrackerPrefab);
			newTracker.transform.parent = mSDK.gameObject.transform;
			newTracker.SetActive (true);
			metaioTracker tracker = newTracker.GetComponent<metaioTracker>();
			// cosIDs start at 1. For example, 3 index items give trackers 1, 2 and 3.
			tracker.cosID = i+1;
			mTrackersDic.Add(tracker.cosID, tracker);
		}
		ARShowUI gui = GameStateController.Instance.GetCurrentUI<ARShowUI>();
		if (gui != null) {
			gui.GetFrameCollection().Show("ARIndexPkgFrame", null);
			ARIndexPkgFrame ir = gui.GetFrameCollection().Get("ARIndexPkgFrame") as ARIndexPkgFrame;
			for (int i = 0; i < trackersNum; i++) {
				// Index trackers report to the index frame's handler, not to this class's
				// TrackerEvent.
				GetTrackerByCosID(i+1).ARTrackerEvent += ir.TrackerEvent;
			}
		}
	}
	
	public void OpenARFrame()
	{
	}
	
	public string GetFullPath()
	{
		// For star "A" and package "p", the relative folder passed on is "A/p/".
		return AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(_CurrentStarName+"/"+_CurrentPackageName+"/");
	}
	
	public void SetStarPackage(string star, string pkg)
	{
		_CurrentStarName = star;
		_CurrentPackageName = pkg;
	}

	private void Awake()
	{
		base.Awake ();
		MonoSingleton<TheaterManager>.Instance.Clear();
		// Found events are accepted only after this 0.5 second timer has timed out, which spaces
		// out repeated detections.
		_FoundTimer = new CrudeElapsedTimer (0.5f);
	}

	private void Start()
	{
		base.Start();
		// CheckFoundCount runs first and, with an empty playing list, shows the target image and
		// hides the stop button. The camera is then stopped and restarted before the index frame
		// opens.
		CheckFoundCount ();
		CloseCamera ();
		OpenCamera ();
		OpenIndexPkgFrame ();
	}

	private void Update()
	{
		if(_FoundTimer != null) {
			_FoundTimer.Advance(Time.deltaTime);
		}
		if(_InstantTimer != null) {
			_InstantTimer.Advance(Time.deltaTime);
			// Each time the timer reports a timeout, Set2Instant2D runs and the timer is reset.
			// This repeats about every 0.5 seconds while _InstantTimer is not null.
			if(_InstantTimer.TimeOutCount > 0) {
				Set2Instant2D();
				_InstantTimer.Reset();
			}
		}
	}

	private void OnDestroy()
	{
		for (int i = 0; i < mTrackersDic.Count; i++)
		{
			// Unsubscribes by cosID from 1 to Count, matching the 1-based numbering used when
			// trackers are created.
			GetTrackerByCosID(i+1).ARTrackerEvent -= TrackerEvent;
		}
		StopAllCoroutines ();
	}
	
	private void CreateTracker()
	{
		MonoSingleton<TheaterManager>.Instance.Clear ();
		foreach (KeyValuePair<int,metaioTracker> kv in mTrackersDic)
		{
			DestroyImmediate (kv.Value.gameObject);
		}
		mTrackersDic.Clear ();
		// The tracker count comes from the config entry of the current star and package, so
		// SetStarPackage must already have been called.
		int trackersNum = Singleton<ARShowConfig>.Instance.GetStarInfoCount(_CurrentStarName, _CurrentPackageName);
		for (int i = 0; i < trackersNum; i++)
		{
			GameObject newTracker = Instantiate (_TrackerPrefab);
			newTracker.transform.parent = mSDK.gameObject.transform;
			newTracker.SetActive (true);
			metaioTracker tracker = newTracker.GetComponent<metaioTracker>();
			tracker.cosID = i+1;
			mTrackersDic.Add(tracker.cosID, tracker);
		}
		for (int i = 0; i < trackersNum; i++)
		{
			GetTrackerByCosID(i+1).ARTrackerEvent += TrackerEvent;
		}
	}

	private void TrackerEvent(int cosID, bool found)
	{
		ARShowConfig.StarRecgnizeItem starInfo = Singleton<ARShowConfig>.Instance.GetStarOneInfo(_CurrentStarName, _CurrentPackageName, cosID);
		metaioTracker tracker = GetTrackerByCosID (cosID);
		if (found&&starInfo!=null)
		{
			// A found event acts only after the timer has timed out. Resetting the timer makes the
			// next found event wait another 0.5 seconds.
			if (_FoundTimer.TimeOutCount > 0) {
				_FoundTimer.Reset ();
				FoundTheater (cosID);
			}
		}
		else
		{
			// Also reached when found is true but the cosID has no config entry. LostTheater
			// returns early in that case.
			LostTheater(cosID);
		}
	}

	private void OnLoadedTheater(object obj, object param)
	{
		UnityEngine.Debug.Log("OnLoadedTheater");
	}
	
	public void CloseCamera () {
		metaio.MetaioSDKUnity.stopCamera ();
		StartCoroutine (RefreshUI());
	}
	
	public void OpenCamera () {
		metaio.MetaioSDKUnity.startCamera (0);
		StartCoroutine (RefreshUI ());
	}
	
	public IEnumerator RefreshUI () {
		yield return new WaitForSeconds(0.5f);
		// After a 0.5 second delay, every UIPanel in the scene is marked dirty so the UI redraws
		// after the camera state changes.
		UIPanel[] arr = GameObject.FindObjectsOfType<UIPanel> ();
		foreach (UIPanel p in arr) {
			p.SetDirty();	
		}
	}
	
	public ARShowConfig.StarRecgnizeItem GetCurStarInfo() {
		// Tracker 1's entry is the one taken as the current star's info.
		return Singleton<ARShowConfig>.Instance.GetStarOneInfo (_CurrentStarName, _CurrentPackageName,1);
	}

	public void OpenTracking(string starName, string packageName)
	{
		SetStarPackage (starName, packageName);
		//get config info
		ARShowConfig.StarRecgnizeItem starInfo = Singleton<ARShowConfig>.Instance.GetStarOneInfo(_CurrentStarName, _CurrentPackageName, 1);
		string tp = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(starName + "/" + packageName + "/" + "TrackingData_MarkerlessFast.xml");
		// With no star and no package, no tracking file is loaded.
		if(starName == string.Empty && packageName == string.Empty)
		{
			tp = string.Empty;
		}

		// Without a configured image, tracking runs with no file and the instant timer starts.
		// With an image, the target texture is shown and loaded below.
		bool showTargetTexture= starInfo != null && !string.IsNullOrEmpty (starInfo._Image);
		if (!showTargetTexture) {
			tp = string.Empty;
			_InstantTimer = new CrudeElapsedTimer(0.5f);
		}
		mSDK.gameObject.SetActive (true);				
		mSDK.ResetTrackingConfiguration (tp);
		//open ui frame
		ARShowUI gui = GameStateController.Instance.GetCurrentUI<ARShowUI>();
		if (gui != null) {
			gui.GetFrameCollection().Show("AR", null);
			ARShowARFrame ar = gui.GetFrameCollection().Get("AR") as ARShowARFrame;
			if (null!=ar._TargetTexture) {
				ar._TargetTexture.gameObject.SetActive(showTargetTexture);
			}
		}
		//set target texture
		if (!string.IsNullOrEmpty (tp)) {
			StartCoroutine (SetTrackImage (
			));
		}
		// Trackers are created after the tracking configuration and the frame are set up, and they
		// use the star and package just selected.
		CreateTracker (); 
	}
	
	public string GetTrackImagePath () {
		ARShowConfig.StarRecgnizeItem starInfo = Singleton<ARShowConfig>.Instance.GetStarOneInfo(_CurrentStarName, _CurrentPackageName, 1);
		return "file:///"+AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(_CurrentStarName + "/" + _CurrentPackageName + "/" + starInfo._Image+".jpg");
	}
	
	private IEnumerator SetTrackImage () {
		string full = GetTrackImagePath ();
		WWW w = new WWW (full);
		// Polls the download once per frame until it finishes.
		while (!w.isDone) {
			yield return 0;	
		}
		if (w.texture != null) {
			ARShowUI ui = GameStateController.Instance.GetCurrentUI<ARShowUI>();
			ARShowARFrame frame = ui.GetFrameCollection().Get("AR") as ARShowARFrame;
			frame.SetTargetTexture(w.texture);
		}
	}
	
	public override void CloseTracking()
	{
		base.CloseTracking ();
		ARShowUI gui = GameStateController.Instance.GetCurrentUI<ARShowUI>();
		if (gui != null) {
			gui.GetFrameCollection().Show("ARList", null);
		}
		//get playing list
		foreach (int cosid in _PlayingCosIDList) {
			StopTheaterByCosID(cosid);
		}
		_PlayingCosIDList.Clear ();
		CheckFoundCount ();
	}
	
	public int GetFoundCount() {
		return _PlayingCosIDList.Count;
	}
	
	private void CheckFoundCount()
	{
		// While a theater is playing, the target image is hidden and the stop button is shown.
		// Otherwise the reverse applies.
		if (_PlayingCosIDList.Count>0) {
			ARShowUI gui = GameStateController.Instance.GetCurrentUI<ARShowUI>();
			ARShowARFrame ar = gui.GetFrameCollection().Get("AR") as ARShowARFrame;
			ar.ShowTargetTexture(false);
			_StopBtn.SetActive(true);
		}
		else {
			//show Target Image
			ARShowUI gui = GameStateController.Instance.GetCurrentUI<ARShowUI>();			
			ARShowARFrame ar = gui.GetFrameCollection().Get("AR") as ARShowARFrame;			
			ar.ShowTargetTexture(true);						
			_StopBtn.SetActive(false);
		}
	}
	
	private void FoundTheater(int cosid)
	{
		// Found and lost events are ignored while the full-screen view is active.
		if (_FullScreenHelper.fullscreen) {
			return;
		}
		ARShowConfig.StarRecgnizeItem starOneInfo = Singleton<ARShowConfig>.Instance.GetStarOneInfo(_CurrentStarName, _CurrentPackageName, cosid);
		string type = starOneInfo._Mode;
		// If the same cosID is found again, its existing container is reused and put back into the
		// image, instead of reloading it.
		if (_PlayingCosIDList.Contains(cosid)) {
			TheaterContainer to = MonoSingleton<TheaterManager>.Instance.GetTheaterContainer(starOneInfo, true);
			to.SetIsARState(true);
			to.BackImage();
			EnableMonoCamera(true);
		}
		else {
			// A new cosID stops every other theater first, so the list ends with this single
			// cosID.
			foreach (int tid in _PlayingCosIDList) {
				StopTheaterByCosID(tid);
			}
			_PlayingCosIDList.Clear();
			_PlayingCosIDList.Add(cosid);
			TheaterContainer to = MonoSingleton<TheaterManager>.Instance.GetTheaterContainer(starOneInfo, true);
			to.SetIsARState(true);
			// Attaches the theater object to the tracker with that cosID, passing 0.0f.
			SetObject2Tracker(to.gameObject, cosid, 0.0f);
			
			to.Show (true, true, OnTheaterLoadedFinish);
			// A found theater ends the instant-tracking fallback.
			_InstantTimer = null;
			EnableMonoCamera(true);
		}
		CheckFoundCount ();
	}

	private void OnTheaterLoadedFinish(TheaterBase t)
	{
		//show back and vpclip button
		ARShowUI gui = GameStateController.Instance.GetCurrentUI<ARShowUI>();			
		if (gui != null) {
			ARShowARFrame ar = gui.GetFrameCollection().Get("AR") as ARShowARFrame;
			ar.ShowButtonGroup(true);
		}

	}
	
	private void LostTheater(int cosid)
	{
		if (_FullScreenHelper.fullscreen) {
			return;
		}
		ARShowConfig.StarRecgnizeItem starOneInfo = Singleton<ARShowConfig>.Instance.GetStarOneInfo(_CurrentStarName, _CurrentPackageName, cosid);
		if (starOneInfo == null) {
			return;
		}
		string type = starOneInfo._Mode;
		//3d star to 2D or noming to do
		if (starOneInfo._NoAR) {
			TheaterContainer to = MonoSingleton<TheaterManager>.Instance.GetTheaterContainer(starOneInfo, false);
			if (null!=to) {
				to.SetIsARState(false);
				foreach (int value in _PlayingCosIDList) {
					if (value == cosid) {
						to.LeaveImage(GetMonoCamera());
						EnableMonoCamera(false);
					}
					else {
						//do nothing to other tracker;
					}
				}
			}
		}
		else {
			// Any other theater is stopped and removed from the playing list when its tracker is
			// lost.
			StopTheaterByCosID(cosid);
			EnableMonoCamera(true);
			if (_PlayingCosIDList.Contains(cosid)) {
				_PlayingCosIDList.Remove(cosid);			
			}
			_StopBtn.SetActive(false);
		}
		CheckFoundCount ();
	}
	
	public TheaterBase GetCurrentShowingTheater()
	{
		TheaterBase tb = null;
		if (_PlayingCosIDList.Count>0) {
			// The list holds at most one cosID, so its first entry is the theater currently
			// showing.
			int key = _PlayingCosIDList[0];
			ARShowConfig.StarRecgnizeItem so = Singleton<ARShowConfig>.Instance.GetStarOneInfo(_CurrentStarName, _CurrentPackageName, key);
			if (so!=null) {
				TheaterContainer to = MonoSingleton<TheaterManager>.Instance.GetTheaterContainer(so, false);
				if (null!=to) {
					return to.GetEntity();
				}
			}
		}
		return tb;
	}
	
	private void StopTheaterByCosID(int cosid) {
		ARShowConfig.StarRecgnizeItem so = Singleton<ARShowConfig>.Instance.GetStarOneInfo(_CurrentStarName, _CurrentPackageName, cosid);
		if (so!=null) {
			TheaterContainer to = MonoSingleton<TheaterManager>.Instance.GetTheaterContainer(so, false);
			if (null!=to) {
				to.Hide();
				// Hidden first, then removed from TheaterManager, so a later GetTheaterContainer
				// with create set to false finds nothing for this cosID.
				MonoSingleton<TheaterManager>.Instance.Remove(to);
			}
		}
	}
	
	public void OnStopBtn() {
		if (_PlayingCosIDList.Count>0) {
			foreach (int key in _PlayingCosIDList) {
				StopTheaterByCosID(key);
			}
			_PlayingCosIDList.Clear();
		}
		CheckFoundCount ();
		//geting back to tracking
		metaio.MetaioSDKUnity.stopCamera ();
		metaio.MetaioSDKUnity.startCamera (0);
		ARShowUI gui = GameStateController.Instance.GetCurrentUI<ARShowUI>();
		if (gui != null) {
			ARShowARFrame ar = gui.GetFrameCollection().Get("AR") as ARShowARFrame;
			ar.ShowButtonGroup(false);
		}		
	} 
	
	protected override void OnSetTrackingConfigurationOK(int result)
	{
		// Shows the AR frame once the SDK accepts a tracking configuration.
		base.OnSetTrackingConfigurationOK (result);
		ARShowUI gui = GameStateController.Instance.GetCurrentUI<ARShowUI>();
		if (gui != null) {
			gui.GetFrameCollection().Show("AR", null);
		}
	}
}
