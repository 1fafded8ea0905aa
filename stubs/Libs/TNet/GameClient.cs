// Stand-in for TNet's GameClient (the game's fork): sends written bytes as one packet, hands each received packet to packectCallbackAction.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using UnityEngine;

namespace TNet
{
	/// <summary>
	/// A client of the game server. Received packets are queued and handed, one BinaryReader each,
	/// to <see cref="packectCallbackAction"/> on the engine's main thread (EngineLoop.Post), or
	/// earlier when the host calls <see cref="ProcessPackets"/>.
	/// </summary>
	public class GameClient
	{
		public TcpProtocol tcp = new TcpProtocol();

		public Action<BinaryReader> packectCallbackAction;

		ConcurrentQueue<byte[]> mIn = new ConcurrentQueue<byte[]>();
		MemoryStream mOut = new MemoryStream();
		BinaryWriter mWriter;

		public GameClient()
		{
			mWriter = new BinaryWriter(mOut);
		}

		public bool isConnected { get { return tcp.isConnected; } }

		public void Connect(IPEndPoint ep)
		{
			Disconnect();
			ConcurrentQueue<byte[]> queue = mIn;
			tcp.Connect(ep, packet => { queue.Enqueue(packet); EngineLoop.Post(ProcessPackets); });
		}

		/// <summary>Closes the link and drops the packets not handed on yet.</summary>
		public void Disconnect()
		{
			tcp.Disconnect();
			mIn = new ConcurrentQueue<byte[]>();
		}

		public BinaryWriter BeginSend()
		{
			mOut.SetLength(0);
			return mWriter;
		}

		/// <summary>Sends what was written since BeginSend, as it is (the caller writes the length prefix).</summary>
		public void EndSend()
		{
			mWriter.Flush();
			tcp.Send(mOut.GetBuffer(), (int)mOut.Length);
		}

		public void ProcessPackets()
		{
			byte[] packet;
			while (mIn.TryDequeue(out packet))
			{
				if (packectCallbackAction != null)
					packectCallbackAction(new BinaryReader(new MemoryStream(packet)));
			}
		}
	}
}
