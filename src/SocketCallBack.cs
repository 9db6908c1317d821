/// <summary>
/// accept tests a response API number; socketCallBack receives the request and response pair.
/// </summary>
public interface SocketCallBack
{
	bool accept(int responseApi);
	void socketCallBack(RequestMessage req, ResponseMessage resp);
}
