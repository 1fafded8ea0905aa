namespace AllStarProto
{
    /// <summary>
    /// Asks for one page of stars by tag, or for a star by name.
    /// </summary>
    public class GetAllStarCmd : NetworkCommand<sGetAllStarReq, sGetAllStarResp>
    {
        public GetAllStarCmd() { }

        public void Send(int begin, int count, string tag, OnReceiveDelegate cb)
        {
            RegisterListen(cb);

            var req = new sGetAllStarReq();
            req.begin = begin;
            req.num = count;
            req.tag = tag;

            parser.Send(req);
        }

        public void Send(string name, OnReceiveDelegate cb)
        {
            RegisterListen(cb);

            var req = new sGetAllStarReq();
            req.name = name;

            parser.Send(req);
        }
    }
}
