// Stand-in for BestHTTP's HTTPMethods and HTTPRequestStates enums.
namespace BestHTTP
{
	/// <summary>Request methods.</summary>
	public enum HTTPMethods
	{
		Get,
		Post
	}

	/// <summary>Where a request stands; read in the request's callback.</summary>
	public enum HTTPRequestStates
	{
		Initial,
		Processing,
		Finished,
		Error,
		Aborted,
		ConnectionTimedOut,
		TimedOut
	}
}
