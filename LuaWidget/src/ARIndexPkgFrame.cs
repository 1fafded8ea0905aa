/*
 * Requests a content package when an AR tracker reports a mapped target, or when the user searches
 * by title, and hands the decoded result to a list item. TrackerEvent and OnSearch both start an
 * HTTP request that finishes in OnRequestOK. The _Requesting flag stops tracker events from
 * starting a second request while one is pending. A valid response closes the current exercise
 * camera, fills _PkgItem with an sAllStarArZip and fires its click; an error response shows a
 * localized notice instead.
 */
using System.Collections;
using UnityEngine;

public class ARIndexPkgFrame : UIFrameBase
{
    /// <summary>
    /// Set when a request starts and cleared on every return path of OnRequestOK; TrackerEvent
    /// checks it, OnSearch does not.
    /// </summary>
    bool _Requesting = false;

    public ARListItem _PkgItem;
    public UIInput _SearchInput;

    public ARIndexPkgFrame(){}

    public void TrackerEvent( int cosID , bool found )
    {
        ARShowConfig.IndexPkg indexMapping = Singleton<ARShowConfig>.Instance.GetIndexPkg();

        // The target id becomes current whenever it has a mapping, even on a lost event, but a
        // request starts only on a found event with nothing pending.
        if ( indexMapping._ItemCollection.ContainsKey( cosID ) )
        {
            ARShowConfig.IndexPkgItem pkgItem = indexMapping._ItemCollection[cosID];
            Singleton<ARShowConfig>.Instance.CurCosId = cosID;
            if ( found == true && _Requesting == false )
            {
                RequestPkg( pkgItem );
            }
            else
            {

            }
        }
    }

    void RequestPkg( ARShowConfig.IndexPkgItem item )
    {
        _Requesting = true;
        MonoSingleton<HttpCommandUtility>.Instance.ReqGetStarPkgByPath( item._Star , item._Pkg , OnRequestOK );
    }

    void OnRequestOK( object obj , object param )
    {
        // The payload is read as a string; the literals error and fail are two sentinel values,
        // and both end in the same two-second localized notice with the flag cleared.
        string jsonStr = obj as string;

        if ( jsonStr == "error" )
        {
            ATrace.LogError( "Http Rsp Error :" );
            string msg = Singleton<ASLocalization>.Instance.GetString("NO_PACKAGE_EXSIT");
            MonoSingleton<UIMessage>.Instance.Show(msg, 2.0f);
            _Requesting = false;
            return;
        }
        else if ( jsonStr == "fail" )
        {
            ATrace.LogError( "Http Rsp Fail :" );
            string msg = Singleton<ASLocalization>.Instance.GetString("NO_PACKAGE_EXSIT");
            MonoSingleton<UIMessage>.Instance.Show(msg, 2.0f);
            _Requesting = false;
            return;

        }

        if ( _PkgItem != null )
        {
            object json1 = MiniJSON.jsonDecode( jsonStr );

            if ( json1 is Hashtable )
            {
                Hashtable table = json1 as Hashtable;

                // Only a table with package_url is used. Every other key read below must also be
                // present, since a missing key gives null and ToString then throws. package_id
                // must be numeric text for Convert.ToInt64, and IsStar must hold a boxed bool.
                if ( table != null && table.ContainsKey("package_url") )
                {
                    string url = table["package_url"].ToString();
                    string pic = table["package_pic"].ToString();
                    string md5 = table["package_md5"].ToString();
                    string id = table["package_id"].ToString();
                    string title = table["package_title"].ToString();
                    string desc = table["package_description"].ToString();
                    string folderPath = table["folder_path"].ToString();
                    string fileName = table["file_name"].ToString();
                    bool isStar = (bool)table["IsStar"];

                    var zip = new AllStarProto.sAllStarArZip();
                    zip.desc = desc;
                    zip.id = System.Convert.ToInt64( id );
                    zip.name = title;
                    zip.zipIcon = pic;
                    zip.url = url;
                    zip.md5 = md5;
                    zip.path = folderPath;
                    zip.fileName = fileName;
                    zip.isStar = isStar;

                    ARShowExercise curExe = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
                    
                    // An empty url means there is no package: the SDK object is reactivated, the
                    // notice is shown and the item is left untouched.
                    if ( url == string.Empty )
                    {
                        string msg = Singleton<ASLocalization>.Instance.GetString("NO_PACKAGE_EXSIT");
                        MonoSingleton<UIMessage>.Instance.Show(msg, 2.0f);
                        curExe.mSDK.gameObject.SetActive( true );
                        _Requesting = false;
                        return;
                    }

                    // The exercise camera is closed before the item is filled and clicked, so the
                    // click runs with that camera already off.
                    if ( curExe != null )
                    {
                        curExe.CloseCamera();
                    }

                    _PkgItem.Fill( zip );
                    _PkgItem.OnClickItem();
                } 
            }
        }

        // Also reached when _PkgItem is unset or the response is not a matching table, so those
        // cases end with no message.
        _Requesting = false;
    }

    public void OnBack()
    {
        GameStateController.Instance.SwitchToARUploadScene();
    }

    public void OnSearch()
    {
        _Requesting = true;
        if ( _SearchInput != null )
        {
            // The search text is stored on the shared bag manager before the request; empty text
            // ends the search without sending a request.
            Singleton<ARBagsMgr>.Instance._CurSearchID = _SearchInput.value;
            if ( Singleton<ARBagsMgr>.Instance._CurSearchID == string.Empty)
            {
                _Requesting = false;
                return;
            }
            MonoSingleton<HttpCommandUtility>.Instance.ReqGetStarPkgByTitle( string.Empty , _SearchInput.value , OnRequestOK );
        }
    }

    public void OnHistory()
    {
    }
}
