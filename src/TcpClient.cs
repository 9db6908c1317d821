/*
 * Holds a single TCP connection to the game server and a worker thread that reads length-prefixed
 * frames from it. Connect tears down any previous receiver and socket, opens a new one and starts
 * a TcpThreadReceiving, which passes each frame's api code and body to the TcpCallBack set
 * beforehand. Send writes a 4-byte length before the data; incoming frames carry a 4-byte length
 * that covers a 4-byte api code plus the body.
 */
using UnityEngine;
using System;
using SocketCode;
using zenradex;
using System.Net.Sockets;
using System.Net;
using System.Threading;

public class TcpClient
{
	public static string address="203.0.113.10";

	private static string addressDns = "game-server.example";
	private static int port=5678;

    private    Socket mSocket;
	public Thread receivingThread;
	private TcpThreadReceiving receiver;
	private TcpCallBack callback;
	private static TcpClient _instance;
	/// <summary>
	/// Send buffer reused by every Send call.
	/// </summary>
	private byte[] bytes_frame = new byte[65536];

    private TcpClient(){}

    public static TcpClient getInstance(){
        if (_instance == null)
        {
            _instance = new TcpClient();
        }
        return _instance;
    }

	public  void SetCallBack(TcpCallBack callback)
	{
		this.callback = callback;
	}

	/// <summary>
	/// Returns false on any failure, including a missing callback, because that exception is thrown
	/// inside the outer try and only logged. With DNS enabled, one resolved address is picked at
	/// random on each connect.
	/// </summary>
	public  bool Connect()
	{
		try
		{
			if (callback == null)
			{
				throw new Exception("Please set TcpCallBack before making connection!");
			}
			try{
				if (receiver != null)
				{
					receiver.quit();
				}
				if (receivingThread != null)
				{
					receivingThread.Abort();
				}
			}catch(Exception e)
			{
				Debug.Log(e.Message);
			}
			try{
				if (mSocket != null)
				{
					mSocket.Close();
				}
			}catch(Exception e)
			{
				Debug.Log(e.Message);
			}
			mSocket = new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
			if (!GameHelper.isUseDns)
			{
				IPAddress ip = IPAddress.Parse(address);
				IPEndPoint endPoint = new IPEndPoint(ip,port);
				mSocket.Connect(endPoint);
			}
			else
			{
				IPAddress[] addresses = Dns.GetHostEntry(addressDns).AddressList;
				System.Random random = new System.Random();
				IPEndPoint endPoint = new IPEndPoint(addresses[random.Next(0,addresses.Length)],port);
				mSocket.Connect(endPoint);
			}

			// A new receiver is created for each socket, so the quit flag set on the old one has
			// no effect on the new thread.
			receiver = new TcpThreadReceiving(mSocket,callback);
			receivingThread = new Thread(new ThreadStart(receiver.run));
			receivingThread.Start();

			return true;
		}
		catch(Exception e)
		{
			Debug.Log(e.Message);
		}
		return false;
	}

	/// <summary>
	/// Frames are a 4-byte length followed by the data; bytes_frame is shared, so a send plus 4
	/// bytes must fit in 65536 bytes.
	/// </summary>
	public  void Send(byte[] bytes_data,int len)
	{
		// Only len + 4 bytes are sent: with len 10 the frame is 4 length bytes, then 10 data
		// bytes, 14 in all.
		byte[] bytes_len = Utils.getBytes(len, true);
		Array.Copy(bytes_len, 0, bytes_frame, 0, bytes_len.Length);
		Array.Copy(bytes_data, 0, bytes_frame, bytes_len.Length, bytes_data.Length);

		mSocket.Send(bytes_frame, len + 4, 0);
	}

	/// <summary>
	/// Asks the receiver to quit, aborts its thread and closes the socket, logging errors instead
	/// of throwing.
	/// </summary>
	public  void Dispose()
	{
		try{
			if (receiver != null)
			{
				receiver.quit();
			}
			if (receivingThread != null)
			{
				receivingThread.Abort();
			}
		}catch(Exception e)
		{
			Debug.Log(e.Message);
		}

		try{
			if (mSocket != null)
			{
				mSocket.Close();
			}
		}catch(Exception e)
		{
			Debug.Log(e.Message);
		}

		receiver = null;
		receivingThread = null;
		mSocket = null;
	}

	/// <summary>
	/// Unlike Dispose, this leaves the receiving thread running; that thread stops only when its
	/// loop next sees the quit flag after a receive returns or throws.
	/// </summary>
	public void Close()
	{
		try{
			if (receiver != null)
			{
				receiver.quit();
			}
		}catch(Exception e)
		{
			Debug.Log(e.Message);
		}

		try{
			if (mSocket != null)
			{
				mSocket.Close();
			}
		}catch(Exception e)
		{
			Debug.Log(e.Message);
		}

		receiver = null;
		receivingThread = null;
		mSocket = null;
	}
}

public class TcpThreadReceiving
{
	private Socket socket;
	private bool is_running = true;
	private TcpCallBack callback;
	public TcpThreadReceiving(Socket socket,TcpCallBack callback)
	{
		this.socket = socket;
		this.callback = callback;
	}

	public void quit()
	{
		is_running = false;
	}

	/// <summary>
	/// Reads one frame per pass: 4 bytes of length, 4 bytes of api code, then length minus 4 bytes
	/// of body. A zero-byte receive means the peer has closed, and it is raised as ConnectionReset.
	/// </summary>
	public void run()
	{
		while (is_running)
		{
			try{
				byte[] bytes = new byte[4];

				int byte_rec_len = 0;
				int len;

				len = -1;
				while (byte_rec_len < 4)
				{
					len = socket.Receive(bytes, byte_rec_len, 4-byte_rec_len,SocketFlags.None);
					if (len == 0)
					{
						throw new SocketException((int)SocketError.ConnectionReset);
					}
					if (!is_running)
					{
						break;
					}
					byte_rec_len += len;
				}
				// A quit during a read drops the partial frame and ends the thread.
				if (!is_running)
				{
					break;
				}
				
				int bodyLength = Utils.getInt(bytes, true);
				// A length under 4 can't hold the api code and ends the thread without
				// reconnecting. A length of 12 leaves an 8-byte body; a length of 4 leaves none,
				// and null is delivered.
				if (bodyLength < 4)
				{
					break;
				}
				bodyLength -= 4;
				
				for (int i=0;i<4;i++)
				{
					bytes[i] = 0;
				}
				len = -1;
				byte_rec_len = 0;
				while (byte_rec_len < 4)
				{
					len = socket.Receive(bytes, byte_rec_len, 4-byte_rec_len,SocketFlags.None);
					if (len == 0)
					{
						throw new SocketException((int)SocketError.ConnectionReset);
					}
					if (!is_running)
					{
						break;
					}
					byte_rec_len += len;
				}
				if (!is_running)
				{
					break;
				}
				int apiCode = Utils.getInt(bytes, true);
				Debug.Log("thread received api: " + apiCode);
				
				//check api applications
				// Codes outside 0 to 9999 are skipped once their body is read.
				bool known = apiCode >= 0 && apiCode < ApiCode.APICODE_MAX;

				if (bodyLength > 0)
				{
					// Reads the body in chunks no bigger than the socket buffer until exactly bodyLength
					// bytes are collected.
					byte[] chunk = new byte[Math.Min(bodyLength, Math.Max(socket.ReceiveBufferSize, 1))];
					System.IO.MemoryStream received = new System.IO.MemoryStream();
					len = -1;
					byte_rec_len = 0;
					while (byte_rec_len < bodyLength)
					{
						len = socket.Receive(chunk, 0, Math.Min(chunk.Length, bodyLength-byte_rec_len),SocketFlags.None);
						if (len == 0)
						{
							throw new SocketException((int)SocketError.ConnectionReset);
						}
						if (!is_running)
						{
							break;
						}
						received.Write(chunk, 0, len);
						byte_rec_len += len;
					}
					if (!is_running)
					{
						break;
					}

					byte[] body = received.ToArray();
					if (known)
					{
						callback.onMessageReceived(apiCode, body);
					}
				}
				else if (known)
				{
					callback.onMessageReceived(apiCode,null);
				}
			}catch(Exception e1)
			{
				// On a read error while still running, the connection is reopened once directly;
				// if that fails, NetManager starts its retrying connect thread. This thread then
				// aborts itself in every case.
				Debug.Log(e1.Message);
				try
				{
					if (is_running)
					{
						NetConnect.Instance().Close_Connection(true);
						bool connected = NetConnect.Instance().Connect();
						if (!connected)
						{
							NetConnect.Instance().Close_Connection(false);
							NetManager.Instance().Connect(false);
						}
					}
				}
				catch (Exception e)
				{
					Debug.Log(e.Message);
				}
				Thread.CurrentThread.Abort();
			}
		}
	}
}
