/*
 * Normalises a Lua script name and wraps asset bytes in a FileLoadInfo stream. When no asset is
 * found, OpenFile logs an error and returns a FileLoadInfo over an empty MemoryStream, and
 * Readable reports false.
 */
using System;
using System.IO;
using UnityEngine;
using LuaInterface;

namespace LuaWidget
{
    class LuaFile
    {
        public LuaFile()
        {
        }


        public static FileLoadInfo OpenFile(string filename)
        {
            // Names of four characters or fewer skip trimming, which keeps Substring in range;
            // otherwise ".lua" is dropped and text from the last slash is kept, slash included, so
            // "Init/Init.lua" becomes "/Init".
            if (filename.Length > 4)
            {
                if (filename.Substring(filename.Length - 4, 4) == ".lua")
                    filename = filename.Substring(0, filename.Length - 4);
                int index = filename.LastIndexOf('/');
                if (index >= 0)
                    filename = filename.Substring(index);
            }
            TextAsset asset = null;

             
            if (asset == null)
            {
                UnityEngine.Debug.LogError("OpenFile:" + filename + ".lua error!, can't find the file!");
                MemoryStream ms = new MemoryStream();
                return new FileLoadInfo(ms);
            }
           
            MemoryStream _ms = new MemoryStream(asset.bytes);
            FileLoadInfo info = new FileLoadInfo(_ms);

            return info;
        }

        public static bool Readable(string filename)
        {
            if (filename.Length > 4 && filename.Substring(filename.Length - 4, 4) == ".lua")
                filename = filename.Substring(0, filename.Length - 4);

            TextAsset asset = null;
            if (asset != null)
                return true;
            return false;
        }
    }
}
