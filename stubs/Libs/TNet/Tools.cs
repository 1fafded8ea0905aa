// Stand-in for TNet's Tools: address resolution.
using System.Net;
using System.Net.Sockets;

namespace TNet
{
	/// <summary>Network helpers.</summary>
	public static class Tools
	{
		/// <summary>An endpoint for an IP address or host name (first IPv4 address), or null when the name does not resolve.</summary>
		public static IPEndPoint ResolveEndPoint(string address, int port)
		{
			IPAddress ip;
			if (!IPAddress.TryParse(address, out ip))
			{
				try
				{
					IPAddress[] list = Dns.GetHostAddresses(address, AddressFamily.InterNetwork);
					if (list.Length > 0) ip = list[0];
				}
				catch (SocketException)
				{
				}
			}
			return ip == null ? null : new IPEndPoint(ip, port);
		}
	}
}
