/*
 * Singleton component that relays incoming network messages into Lua. Init takes ReadLua's shared
 * Lua2Cs and calls the global Lua function init with a single 0. OnReceiveMessage logs each
 * message and passes (cmdName, msg, msgLen) to the global function receive.
 */
using System.Net.Sockets;
using UnityEngine;

namespace LuaWidget
{
    //目前用于向Lua发送网络消息
    public class LuaNetwork : MonoSingleton<LuaNetwork>
	{
        private Lua2Cs L2CHelper;
        
        public void Init()
        {
            L2CHelper = ReadLua.L2C;

            object [] args = new object[]{0};
            L2CHelper.CallMethod("init",args);
        }


        [LuaFunctionAttribute("OnReceiveMessage")]
        public void OnReceiveMessage(string cmdName, string msg, int msgLen)
        {

            ATrace.Log("cmdName:" + cmdName + " Len:" + msgLen + " [msg]=" + msg, "NetWork");

            // Before Init has run the helper is null, so messages are only logged.
            if (L2CHelper != null)
            {
                object[] inputArr = new object[3];
                inputArr[0] = cmdName;
                inputArr[1] = msg;
                inputArr[2] = msgLen;

                L2CHelper.CallMethod("receive", inputArr);
            }

        }

        //---------------发消息--------------------

        [LuaFunctionAttribute("SendMessage")]
        public void SendMessage(string cmdName, string pkgContent)
        {

        }
    }

}
