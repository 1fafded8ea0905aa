/*
 * Sends an empty sZZZ request after registering the reply callback.
 */
using UnityEngine;
using AllStarProto;

public class ZZZCmdTest:NetworkCommandTest<sZZZ,sZZZResp>
{
	
	public virtual void Send (OnReceiveDelegate cb)
	{
		RegisterListen (cb);
        sZZZ Req = new sZZZ();
        parser.Send (Req, gameMono);
	}
	
}
