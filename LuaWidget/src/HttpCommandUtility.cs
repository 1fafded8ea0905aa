using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;
using AllStarProto;
using BestHTTP;

/// <summary>
/// 发送Http指令的工具
/// </summary>
public class HttpCommandUtility : MonoSingleton<HttpCommandUtility>
{
    /// <summary>
    /// Per-request record for the BestHTTP route. The body accumulates in _MemStream,
    /// _DownloadedLen and _TotalLen feed _Progress, and _State holds readable status text.
    /// </summary>
    public class HttpCommond
    {
        public string _Url;

        public MemoryStream _MemStream;

        public RuntimeARPackageData.OnWWWDownloadedDelegate m_EndCB;

        public float _Progress;

        public long _DownloadedLen;

        public long _TotalLen;

        public string _State;

        public HTTPRequest _Request; 
        
        
        public HttpCommond(string url, HTTPRequest req, RuntimeARPackageData.OnWWWDownloadedDelegate cb)
        {
            _Url = url;
            _Request = req;
            m_EndCB = cb;
            _MemStream = new MemoryStream();
        }
    }



    /// <summary>
    /// These are set by the constructor from the sign-in reply or later by SetIPPort. GetFullUrl
    /// reads them when the URL is built, so they must be set before any command is sent.
    /// </summary>
    string _IP;
    string _Port;
    
    /// <summary>
    /// Maps the alias accepted by the three-argument SendCommand to the path segment that is sent;
    /// only "GetPkg" is registered.
    /// </summary>
    private Dictionary<string, string> _CommandDic = new Dictionary<string,string>();

    /// <summary>
    /// Keyed by the request object; an entry lives from Send until a final state removes it.
    /// </summary>
    private Dictionary<HTTPRequest, HttpCommond> _CommandRunningDic = new Dictionary<HTTPRequest, HttpCommond>();

    /// <summary>
    /// Runs when the component is created. If RuntimePlayerData already holds a sign-in reply, the
    /// address is taken from it; otherwise SetIPPort has to supply it.
    /// </summary>
    public HttpCommandUtility()
    {
        sSigninUserResp siginresp = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninUserRsp;
        if (siginresp != null)
        {
            SetIPPort(siginresp.ip, siginresp.httpport.ToString());
        }

        _CommandDic.Add("GetPkg","sProtoClass");
    }
    
    public void SetIPPort(string ip , string port)
    {
        _IP = ip;
        _Port = port;
    }

    string GetFullUrl(string func, string[] argnamearr, string[] argsarr)
    {
        string baseurl = "http://" + _IP + ":" + _Port + "/" + func +"?";
        for (int i = 0 ; i < argnamearr.Length ; ++i)
        {
            string argname = argnamearr[i];
            string argv = argsarr[i];
            string s = WWW.EscapeURL(argv);
            baseurl += argname + "=" + s;
            baseurl += "&";
        }


        baseurl = baseurl.Substring(0, baseurl.Length - 1);//去除最后一个&

        ATrace.Log("Http Command :" + baseurl);

        return baseurl;
    }

    //http request  method


    public HttpCommond GetHttpRequestCommandDownloading(HTTPRequest req)
    {
        // Searches by value rather than by key, and returns null once the request is no longer
        // tracked.
        foreach (var state in _CommandRunningDic)
        {
            if (state.Value._Request == req)
                return state.Value;
        }

        return null;
    }

    /// <summary>
    /// Aborts the request before forgetting it.
    /// </summary>
    public void RemoveHttpRequestCommandDownloading(HTTPRequest req)
    {
        if (_CommandRunningDic.ContainsKey(req))
        {
            _CommandRunningDic[req]._Request.Abort();
            _CommandRunningDic.Remove(req);
        }
    }



    /// <summary>
    /// An unknown alias is ignored: nothing is sent and no callback runs.
    /// </summary>
    public void SendCommand(string command, string[] argsname, string[] argsarr)
    {
        if (_CommandDic.ContainsKey(command))
        {
            string func = _CommandDic[command];
            string url = GetFullUrl(func, argsname, argsarr);
            HTTPRequest request = new HTTPRequest(new Uri(url), OnRequestFinished);
            request.Proxy = null;
            // The request asks for the range from byte 0, skips the cache and streams in 4 KB
            // fragments, so OnRequestFinished receives partial bodies while the state is
            // Processing.
            request.SetRangeHeader(0);
            request.DisableCache = true;
            request.UseStreaming = true;
            request.StreamFragmentSize = 4 * 1024;
            
            HttpCommond httpcmd = new HttpCommond(url, request, OnHttpResponse);
            // The record is registered before Send, so the first callback already finds it.
            _CommandRunningDic[request] = httpcmd;
            request.Send();
        }
    }

    void OnHttpResponse(System.Object obj, System.Object param)
    {
        HTTPRequest req = obj as HTTPRequest;
        HttpCommond httpcmd = param as HttpCommond;

        if (req != null)
        {

        }
    }

    /// <summary>
    /// BestHTTP calls this for each batch of streamed fragments and again for the final state.
    /// Untracked requests are ignored, including calls that arrive after the record was removed.
    /// </summary>
    public void OnRequestFinished(HTTPRequest req, HTTPResponse resp)
    {
        Debug.Log("OnRequestFinished------" + req.State.ToString());
        if (resp != null)
        {
            Debug.Log(resp.IsSuccess);
            Debug.Log(resp.Message);
            Debug.Log(resp.DataAsText);
        }

        HttpCommond state = GetHttpRequestCommandDownloading(req);
        if (state == null) return;


        switch (req.State)
        {
            // The request is currently being processed. Only used for streamed responses.
            case HTTPRequestStates.Processing:
                // The Content-Length header is re-read on every Processing call; Convert.ToInt32
                // throws on values beyond the int range. Without the header, _TotalLen stays 0.
                string len = resp.GetFirstHeaderValue("content-length");
                if (!string.IsNullOrEmpty(len))
                {
                    state._TotalLen = Convert.ToInt32(len);
                }

                ProcessFragments(resp.GetStreamedFragments(),state);                
                state._State = "Processing";
                break;
            // The request finished without any problem.
            case HTTPRequestStates.Finished:
                // A finished streamed reply, or any non-streamed reply, calls the end callback
                // with the request and the record and then removes the record. A streamed reply
                // that has not finished stays in Processing.
                if (resp.IsSuccess)
                {
                    ProcessFragments(resp.GetStreamedFragments(),state);

                    if (resp.IsStreamed && resp.IsStreamingFinished)
                    {
                        state._State = string.Format("Streaming finished!" );


                        if (state.m_EndCB != null)
                        {
                            state.m_EndCB(req, state);
                        }
                        RemoveHttpRequestCommandDownloading(req);
                    }
                    else if (!resp.IsStreamed)
                    {
                        if (state.m_EndCB != null)
                        {
                            state.m_EndCB(req, state);
                        }
                        RemoveHttpRequestCommandDownloading(req);
                    }
                    else
                    {
                        state._State = "Processing";
                    }
                }
                else
                {
                    // A server error status removes the record without calling the end callback.
                    state._State = string.Format("Request finished Successfully, but the server sent an error. Status Code: {0}-{1} Message: {2}",
                                          resp.StatusCode,
                                          resp.Message,
                                          resp.DataAsText);
                    
                    RemoveHttpRequestCommandDownloading(req);
                }
                break;

            // The request finished with an unexpected error. The request's Exception property may contain more info about the error.
            case HTTPRequestStates.Error:
                // Error, abort and both time-outs log the failure and remove the record, but none
                // of them calls the end callback.
                state._State = "Request Finished with Error! " + (req.Exception != null ? (req.Exception.Message + "\n" + req.Exception.StackTrace) : "No Exception");
                RemoveHttpRequestCommandDownloading(req);
                ATrace.LogError(state._State);
                break;

            // The request aborted, initiated by the user.
            case HTTPRequestStates.Aborted:
                state._State = "Request Aborted!";
                RemoveHttpRequestCommandDownloading(req);
                ATrace.LogError(state._State);
                break;

            // Ceonnecting to the server is timed out.
            case HTTPRequestStates.ConnectionTimedOut:
                state._State = "Connection Timed Out!";
                RemoveHttpRequestCommandDownloading(req);
                ATrace.LogError(state._State);
                break;

            // The request didn't finished in the given time.
            case HTTPRequestStates.TimedOut:
                state._State = "Processing the request Timed Out!";
                RemoveHttpRequestCommandDownloading(req);
                ATrace.LogError(state._State);
                break;
        } 

    }

    

    /// <summary>
    /// Appends the fragments in order and recomputes progress once per batch: 8192 of 16384 bytes
    /// gives 0.5. With _TotalLen at 0, the float division gives infinity rather than throwing.
    /// </summary>
    private void ProcessFragments(List<byte[]> fragments,HttpCommond command)
    {
        if (fragments != null && fragments.Count > 0)
        {
            for (int i = 0; i < fragments.Count; ++i)
            {
                command._MemStream.Write(fragments[i], 0, fragments[i].Length);
                command._MemStream.Flush();
                command._DownloadedLen += fragments[i].Length;
            }

            command._Progress = (float)command._DownloadedLen / command._TotalLen;
        }
    }




    /// <summary>
    /// Sends starpath and pkgfile through the WWW route; the callback receives the reply text.
    /// </summary>
    public void ReqGetStarPkgByPath(string starpath, string pkgfile, RuntimeARPackageData.OnWWWDownloadedDelegate cb)
    {
        string func = "getStarPackageInfo";

        List<string> argsname = new List<string>();
        argsname.Add("starpath");
        argsname.Add("pkgfile");

        List<string> argsarr = new List<string>();
        argsarr.Add(starpath);
        argsarr.Add(pkgfile);
        SendCommand(func, argsname.ToArray(), argsarr.ToArray(), cb);
    }


    /// <summary>
    /// Calls the same server function as the path variant, but with the query names "star" and
    /// "title".
    /// </summary>
    public void ReqGetStarPkgByTitle(string star,string pkg, RuntimeARPackageData.OnWWWDownloadedDelegate cb)
    {
        string func = "getStarPackageInfo";

        List<string> argsname = new List<string>();
        argsname.Add("star");
        argsname.Add("title");

        List<string> argsarr = new List<string>();
        argsarr.Add(star);
        argsarr.Add(pkg);

        SendCommand(func, argsname.ToArray(), argsarr.ToArray(), cb);
    }


    /// <summary>
    /// Send command : http://IP:port/func?argsarr 
    /// </summary>
    public void SendCommand(string func, string[] argnamearr ,string[] argsarr, RuntimeARPackageData.OnWWWDownloadedDelegate cb)
    {
        string url = GetFullUrl(func, argnamearr, argsarr);
        ATrace.Log("Http Command Send Command:" + url);

        // Runs as a coroutine on this component, so the callback arrives on a later frame.
        StartCoroutine(DoingWWW(url, cb));
    }


    /// <summary>
    /// Polls isDone once per frame. On success the callback gets the reply text and null; on
    /// failure it gets the literal "error" and null.
    /// </summary>
    IEnumerator DoingWWW(string url, RuntimeARPackageData.OnWWWDownloadedDelegate cb)
    {

        Debug.Log("Doing WWW:" + url);
        WWW req = new WWW(url);
        while (!req.isDone)
            yield return 0;
        if (req.error == null)
        {
            if (cb != null)
            {
                cb(req.text, null);
            }
        }
        else
        {
            ATrace.Log("Http Command Utility Error:"+req.error);
            if (cb != null)
            {
                cb("error", null);
            }
        }
    }

    
    /// <summary>
    /// Encodes every UTF-8 byte as a percent sign plus two lowercase hex digits, e.g.
    /// byte 0x0A becomes "%0a".
    /// </summary>
    public static string UrlEncode(string str)
    {  
        // Every byte is encoded, letters and digits included, and a non-ASCII character gives one
        // triple per UTF-8 byte: "é" becomes "%c3%a9".
        StringBuilder builder = new StringBuilder();  
        byte[] bs = Encoding.UTF8.GetBytes(str);  
        for (int i = 0; i < bs.Length; i++)  
        {  
            builder.Append("%" + bs[i].ToString("x2"));  
        }  
        return builder.ToString();  
    }



}
