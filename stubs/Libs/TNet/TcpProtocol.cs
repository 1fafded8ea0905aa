// Stand-in for TNet's TcpProtocol (the game's fork): one TCP link cut into packets whose first 4 bytes (little-endian) hold the packet's whole length.
using System;
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;

namespace TNet
{
	/// <summary>One TCP link to a server; connects and receives on worker threads.</summary>
	public class TcpProtocol
	{
		/// <summary>Called on the main thread when a connection is made, with the remote address.</summary>
		public Action<string> onConnect;

		Socket mSocket;
		volatile Socket mLive;

		public bool isConnected { get { return mLive != null; } }

		internal void Connect(IPEndPoint ep, Action<byte[]> onPacket)
		{
			Socket s = new Socket(SocketType.Stream, ProtocolType.Tcp);
			mSocket = s;
			Task.Run(async () =>
			{
				try
				{
					await s.ConnectAsync(ep);
					mLive = s;
					EngineLoop.Post(() => { if (mLive == s && onConnect != null) onConnect(ep.ToString()); });
					byte[] data = new byte[65536];
					int count = 0;
					for (;;)
					{
						if (count == data.Length) Array.Resize(ref data, data.Length * 2);
						int n = await s.ReceiveAsync(new ArraySegment<byte>(data, count, data.Length - count), SocketFlags.None);
						if (n == 0) break;
						count += n;
						int start = 0;
						while (count - start >= 4)
						{
							int len = BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(start));
							if (count - start < len) break;
							onPacket(data.AsSpan(start, len).ToArray());
							start += len;
						}
						Buffer.BlockCopy(data, start, data, 0, count - start);
						count -= start;
					}
				}
				catch (Exception e)
				{
					if (mSocket == s) Debug.LogWarning("TcpProtocol " + ep + ": " + e.Message);
				}
				Close(s);
			});
		}

		internal void Disconnect()
		{
			Socket s = mSocket;
			mSocket = null;
			if (s != null) Close(s);
		}

		internal void Send(byte[] buffer, int count)
		{
			Socket s = mLive;
			if (s == null) return;
			try
			{
				s.Send(buffer, 0, count, SocketFlags.None);
			}
			catch (Exception)
			{
				Close(s);
			}
		}

		void Close(Socket s)
		{
			if (mLive == s) mLive = null;
			s.Close();
		}
	}
}
