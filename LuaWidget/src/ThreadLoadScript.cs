/*
 * Loads a list of Lua scripts on a background thread while a Unity component reports progress. The
 * worker calls ReadLua.LoadScript for each file, counts finished files and finally sets isDone.
 * Update advances currentPercent for the current file.
 */
using UnityEngine;
using System.Threading;
using LuaWidget;

//专用于解析脚本的线程
public class ThreadLoadScript : MonoBehaviour
{
    string[] scriptsFiles;

    public bool isDone = false;
    public int currentLoadedFilesNumber;
    public float currentPercent;

    public bool StartThreadLoad(string[] files)
    {
        scriptsFiles = files;

        currentLoadedFilesNumber = 0;
        currentPercent = 0;

        isDone = false;

        ThreadStart ts = new ThreadStart(ThreadRunning);

        Thread thread = new Thread(ts);

        thread.Start();

        return true;
    }



    private void ThreadRunning()
    {
        foreach (string file in scriptsFiles)
        {
            // Each file resets progress to 0 and sets it to 1 once loaded; in between, Update adds
            // elapsed seconds, capped at 1.
            currentPercent = 0;
            Debug.Log("..............:" + file);

            ReadLua.LoadScript(file);

            currentPercent = 1;
            currentLoadedFilesNumber++;
        }

        isDone = true;
    }


    private void Update()
    {
        currentPercent += Time.deltaTime * 1;   //Time.deltaTime获取每帧时间  假设值在1秒内读取完

        if (currentPercent > 1)
        {
            currentPercent = 1;
        }
    }



}
