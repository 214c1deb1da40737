using System;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// Where the game's server is and whether it can be reached.
/// </summary>
public class NetworkUtil
{
	// Env GAME_SERVER_URL, else this machine. Tests may set it at run time.
	public static string HTTP_SERVER_URL = string.IsNullOrEmpty (Environment.GetEnvironmentVariable ("GAME_SERVER_URL"))
		? "http://127.0.0.1:8765/" : Environment.GetEnvironmentVariable ("GAME_SERVER_URL");

	/// <summary>
	/// The port of HTTP_SERVER_URL (the start runs the server stand-in there).
	/// </summary>
	public static int ServerPort ()
	{
		return new Uri (HTTP_SERVER_URL).Port;
	}

	/// <summary>
	/// True when the device has a network and the server's port answers within 300 ms.
	/// </summary>
	public static bool CheckNetworkAvailable ()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			return false;
		}
		try {
			Uri uri = new Uri (HTTP_SERVER_URL);
			using (TcpClient client = new TcpClient ()) {
				return client.ConnectAsync (uri.Host, uri.Port).Wait (300) && client.Connected;
			}
		} catch (Exception e) {
			return false;
		}
	}
}
