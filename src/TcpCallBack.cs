/// <summary>
/// Receives incoming messages as an API number with raw bytes, and reports connection loss.
/// </summary>
public interface TcpCallBack
{
	void onMessageReceived(int api, byte[] msg);
	void onConnectionLost();
}
