namespace PMDefine
{
    /// <summary>
    /// Error codes of server replies.
    /// </summary>
    public enum ErrorCode
    {
        SUCCESS = 0,
    }
}
