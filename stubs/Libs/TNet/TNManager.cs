// Stand-in for TNet's TNManager: static access to the game's one server connection.
using System.IO;

/// <summary>Static front of the game's server connection, <see cref="client"/>.</summary>
public static class TNManager
{
	/// <summary>The connection the static members use; a host connects it and sets its packet callback.</summary>
	public static TNet.GameClient client = new TNet.GameClient();

	public static bool isConnected { get { return client.isConnected; } }

	public static BinaryWriter BeginSend() { return client.BeginSend(); }

	public static void EndSend() { client.EndSend(); }
}
