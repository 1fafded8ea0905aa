namespace AllStarProto
{
    /// <summary>
    /// Asks for the title packages of one star or player by id.
    /// </summary>
    public class GetStarTitleCmd : NetworkCommand<sGetStarTitleReq, sGetStarTitleResp>
    {
        public GetStarTitleCmd() { }

        public void Send(long id, bool isStar, OnReceiveDelegate cb)
        {
            RegisterListen(cb);

            var req = new sGetStarTitleReq();
            req.id = id;
            req.isStar = isStar;

            parser.Send(req);
        }
    }
}
