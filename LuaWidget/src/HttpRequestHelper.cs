using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using AllStarProto;
using BestHTTP;
using System.IO;
using UnityEngine;

public static class StringToUniCode
{
    public static string StringToUnicode(string s)
    {
        char[] charbuffers = s.ToCharArray();
        byte[] buffer;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < charbuffers.Length; i++)
        {
            buffer = System.Text.Encoding.Unicode.GetBytes(charbuffers[i].ToString());
            sb.Append(String.Format("\\u{0:X2}{1:X2}", buffer[1], buffer[0]));
        }
        return sb.ToString();
    }

    /// <summary>
    /// 解unicode
    /// </summary>
    /// <param name="srcText">原字符串</param>
    /// <returns>解码后的字符串</returns>
    public static string UnicodeToString(string srcText)
    {
        string dst = "";
        string src = srcText;
        // Only full groups of six characters are read and any leftover is ignored; for example, 8
        // characters give 1 group.
        int len = srcText.Length / 6;
        for (int i = 0; i <= len - 1; i++)
        {
            string str = "";
            str = src.Substring(0, 6).Substring(2);
            src = src.Substring(6);
            byte[] bytes = new byte[2];
            bytes[1] = byte.Parse(int.Parse(str.Substring(0, 2), System.Globalization.NumberStyles.HexNumber).ToString());
            bytes[0] = byte.Parse(int.Parse(str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber).ToString());
            dst += Encoding.Unicode.GetString(bytes);
        }
        return dst;
    }
}



/// <summary>
/// State shared between the sender, OnRequestFinished and the caller's callback, which receives it
/// as its second argument. _ZipData is null for uploads, and _HttpRetStr is set only for
/// non-streamed replies.
/// </summary>
public class HttpRequestState
{
    public HTTPRequest _HttpRequest;

    public MemoryStream _MemStream;

    public RuntimeARPackageData.OnWWWDownloadedDelegate m_EndCB;

    public float _Progress;

    public string _State;

    public long _DownloadedLen;

    public long _TotalLen;

    //For Download
    public sAllStarArZip _ZipData;

    //For Upload
    public string _HttpRetStr;

    public HttpRequestState(HTTPRequest req, RuntimeARPackageData.OnWWWDownloadedDelegate cb, sAllStarArZip zipdata)
    {
        _HttpRequest = req;
        _MemStream = new MemoryStream();
        m_EndCB = cb;
        _Progress = 0.0f;
        _State = string.Empty;
        _DownloadedLen = 0;
        _TotalLen = 0;
        _ZipData = zipdata;
    }
}
public class HttpRequestHelper :  MonoSingleton<HttpRequestHelper> {


    /// <summary>
    /// Keyed by URL for downloads and by the upload string for uploads, so each key has at most one
    /// tracked request.
    /// </summary>
    Dictionary<string, HttpRequestState> _RequestDic = new Dictionary<string, HttpRequestState>();

    public HttpRequestHelper()
    {

    }

    public HttpRequestState GetHttpRequestStateDownloading(sAllStarArZip zipdata)
    {

        if (_RequestDic.ContainsKey(zipdata.url))
        {
            return _RequestDic[zipdata.url];
        }

        return null;
    }

    /// <summary>
    /// Scans the values for the request, because entries are keyed by URL.
    /// </summary>
    public HttpRequestState GetHttpRequestStateDownloading(HTTPRequest req)
    {
        foreach (var state in _RequestDic)
        {
            if (state.Value._HttpRequest == req)
                return state.Value;
        }

        return null;
    }

    /// <summary>
    /// Unlike the overload that takes a request, this one aborts the request before dropping it.
    /// </summary>
    public void RemoveHttpRequestStateDownloading(sAllStarArZip zipdata)
    {
        if (_RequestDic.ContainsKey(zipdata.url))
        {
            _RequestDic[zipdata.url]._HttpRequest.Abort();
            _RequestDic.Remove(zipdata.url);
        }
    }

    /// <summary>
    /// Finds the key by scanning and removes the entry without aborting; OnRequestFinished calls
    /// this only after the request has ended.
    /// </summary>
    public void RemoveHttpRequestStateDownloading(HTTPRequest req)
    {
        string url = string.Empty;

        foreach (var content in _RequestDic)
        {
            if (content.Value._HttpRequest == req)
            {
                url = content.Key;
                break;
            }

            
        }
        _RequestDic.Remove(url);

    }
    

    /// <summary>
    /// A second call for a URL that is already tracked returns at once, and its callback is never
    /// registered; only the first caller is called back.
    /// </summary>
    public void DownloadAsyn(sAllStarArZip zipdata, RuntimeARPackageData.OnWWWDownloadedDelegate cb)
    {
        if (_RequestDic.ContainsKey(zipdata.url))
        {
            return;
        }

        Debug.Log(zipdata.url);

        HTTPRequest request = new HTTPRequest(new Uri(zipdata.url), OnRequestFinished);
        request.Proxy = null;

        HttpRequestState state = new HttpRequestState(request, cb, zipdata);
        // The state is registered before Send, so the first fragment finds it.
        _RequestDic[zipdata.url] = state;
        request.SetRangeHeader(0);
        request.DisableCache = true;
        request.UseStreaming = true;
        request.StreamFragmentSize = 4 * 1024;
        request.Send();        
    }



    /// <summary>
    /// There is no duplicate check: a second upload to the same string replaces the first entry,
    /// after which the first request's events find no state and are ignored. FieldTable keys and
    /// values go through ToString, and DataTable values that are not byte[] are added as null. The
    /// request does not stream, so completion takes the non-streamed branch.
    /// </summary>
    public void Upload(string uploadstr , RuntimeARPackageData.OnWWWDownloadedDelegate cb,
        Hashtable FieldTable = null, Hashtable DataTable = null)
    {
        HTTPRequest request = new HTTPRequest(new Uri(uploadstr), HTTPMethods.Post, OnRequestFinished);
        request.Proxy = null;
        HttpRequestState state = new HttpRequestState(request, cb, null);
        _RequestDic[uploadstr] = state;

        if (FieldTable!=null)
        {
            foreach (DictionaryEntry de in FieldTable)
            {
                request.AddField(de.Key.ToString(), de.Value.ToString());
            }
        }

        if (DataTable != null)
        {
            foreach (DictionaryEntry de in DataTable)
            {
                request.AddBinaryData(de.Key.ToString(), de.Value as byte[]);
            }
        }
        request.Send();

    }

    /// <summary>
    /// BestHTTP calls this for progress and for the end of a request; events for untracked requests
    /// are ignored.
    /// </summary>
    public void OnRequestFinished(HTTPRequest req, HTTPResponse resp)
    {
        Debug.Log("OnRequestFinished------" + req.State.ToString());
        // A request that got no reply (error, abort, time-out) has no response.
        Debug.Log(resp == null ? "No response" : resp.IsSuccess + " " + resp.Message + " " + resp.DataAsText);

        HttpRequestState httprequeststate = GetHttpRequestStateDownloading(req);

        if (httprequeststate == null) return;

        switch (req.State)
        {
            // The request is currently being processed. Only used for streamed responses.
            case HTTPRequestStates.Processing:
                // Content-Length is read on every Processing call and throws beyond the int range;
                // without the header, _TotalLen stays 0.
                string len = resp.GetFirstHeaderValue("content-length");
                if (!string.IsNullOrEmpty(len))
                {   
                    httprequeststate._TotalLen = Convert.ToInt32(len);
                }

                ProcessFragments(resp.GetStreamedFragments(), httprequeststate);                
                httprequeststate._State = "Processing";
                break;
            // The request finished without any problem.
            case HTTPRequestStates.Finished:
                if (resp.IsSuccess)
                {
                    ProcessFragments(resp.GetStreamedFragments(), httprequeststate);                    
                    // On success the callback runs before the state is removed, so a new
                    // DownloadAsyn for the same URL started inside the callback is still stopped
                    // by the duplicate check. On the failure paths below, removal comes first, so
                    // a retry from the callback goes through.
                    if (resp.IsStreamed && resp.IsStreamingFinished)
                    {
                        httprequeststate._State = string.Format("Streaming finished!");
                        

                        if (httprequeststate.m_EndCB != null)
                        {
                            httprequeststate.m_EndCB(httprequeststate._ZipData, httprequeststate);
                        }

                        RemoveHttpRequestStateDownloading(req);
                    }
                    else if (!resp.IsStreamed)
                    {                        
                        if (httprequeststate.m_EndCB != null)
                        {
                            // The reply text is stored only when a callback is present to read it.
                            httprequeststate._HttpRetStr = resp.DataAsText;
                            httprequeststate.m_EndCB(httprequeststate._ZipData, httprequeststate);
                        }

                        RemoveHttpRequestStateDownloading(req);
                    }
                    else
                    {
                        httprequeststate._State = "Processing";
                    }
                }
                else
                {
                    httprequeststate._State = string.Format("Request finished Successfully, but the server sent an error. Status Code: {0}-{1} Message: {2}",
                                          resp.StatusCode,
                                          resp.Message,
                                          resp.DataAsText);     
                    RemoveHttpRequestStateDownloading(req);
                    if (httprequeststate.m_EndCB != null) httprequeststate.m_EndCB(httprequeststate._ZipData, httprequeststate);
                }
                break;

            // The request finished with an unexpected error. The request's Exception property may contain more info about the error.
            case HTTPRequestStates.Error:
                httprequeststate._State = "Request Finished with Error! " + (req.Exception != null ? (req.Exception.Message + "\n" + req.Exception.StackTrace) : "No Exception");
                RemoveHttpRequestStateDownloading(req);
                ATrace.LogError(httprequeststate._State);
                // The caller is told as well, as on an error status or a time-out; the state has
                // no reply text and an empty stream.
                if (httprequeststate.m_EndCB != null) httprequeststate.m_EndCB(httprequeststate._ZipData, httprequeststate);
                break;

            // The request aborted, initiated by the user.
            case HTTPRequestStates.Aborted:
                // Aborted is the only final state that does not call back.
                httprequeststate._State = "Request Aborted!";
                RemoveHttpRequestStateDownloading(req);
                ATrace.LogError(httprequeststate._State);
                break;

            // Ceonnecting to the server is timed out.
            case HTTPRequestStates.ConnectionTimedOut:
                httprequeststate._State = "Connection Timed Out!";
                RemoveHttpRequestStateDownloading(req);
                ATrace.LogError(httprequeststate._State);
                if (httprequeststate.m_EndCB != null) httprequeststate.m_EndCB(httprequeststate._ZipData, httprequeststate);
                break;

            // The request didn't finished in the given time.
            case HTTPRequestStates.TimedOut:
                httprequeststate._State = "Processing the request Timed Out!";
                RemoveHttpRequestStateDownloading(req);
                ATrace.LogError(httprequeststate._State);
                if (httprequeststate.m_EndCB != null) httprequeststate.m_EndCB(httprequeststate._ZipData, httprequeststate);
                break;
        } 

    }
    
    /// <summary>
    /// Appends the fragments in order and updates progress once per batch: 4096 of 10000 bytes
    /// gives 0.4096. A _TotalLen of 0 gives infinity.
    /// </summary>
    private void ProcessFragments(List<byte[]> fragments, HttpRequestState state)
    {
        if (fragments != null && fragments.Count > 0)
        {
            for (int i = 0; i < fragments.Count; ++i)
            {
                state._MemStream.Write(fragments[i], 0, fragments[i].Length);
                state._MemStream.Flush();
                state._DownloadedLen += fragments[i].Length;
            }

            state._Progress = (float)state._DownloadedLen / state._TotalLen;
        }
    }

}
