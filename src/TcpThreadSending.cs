using System;
using UnityEngine;
using System.Net.Sockets;

public class TcpThreadSending
{
    private NetConnect communication;
    private bool running = true;
    private System.Object lockx = new System.Object();
    private byte[] bytes_apix = new byte[4];
    private byte[] bytes_tran = new byte[8];
    private byte[] bytes_send = new byte[65532];
    public TcpThreadSending(NetConnect communication)
    {
        this.communication = communication;
    }
    static int SOCKET_RESTART_TIME = 0;
    public void quit()
    {
        running = false;
        lock (lockx)
        {
            System.Threading.Monitor.PulseAll(lockx);
        }
    }
    public void notifyMessage()
    {
        lock (lockx)
        {
            System.Threading.Monitor.PulseAll(lockx);
        }
    }


    public void run()
    {
        try
        {
            while (running)
            {
                NetConnect n = NetConnect.Instance();
                if (n == null)
                    continue;

                TcpClient client = n.getTcpClient();
                if (client == null)
                {
                    running = false;
                }

                RequestMessage msg = n.request_queue.Dequeue();
                if (msg == null)
                {
                    // Checked again under the lock, so a notify between Dequeue and Wait is not lost.
                    lock (lockx)
                    {
                        if (running && n.request_queue.Count == 0)
                        {
                            System.Threading.Monitor.Wait(lockx);
                        }
                    }
                    continue;
                }

                if (msg.call_back_listener != null)
                {
                    n.setCallFilters(msg.api + 100);
                    n.setResponseMessage(null);
                }

                //send to socket
                Utils.getBytes(msg.api, true, bytes_apix);
                Utils.getBytes(msg.transaction_id, true, bytes_tran);
                Array.Copy(bytes_apix, 0, bytes_send, 0, 4);
                Array.Copy(bytes_tran, 0, bytes_send, 4, 8);
                Array.Copy(msg.request, 0, bytes_send, 12, msg.request.Length);
                Debug.Log("send thread to socket: " + msg.api + "  " + msg.transaction_id);
                try
                {
                    int send_length = 12 + msg.request.Length;
                    client.Send(bytes_send, send_length);
                }
                catch (Exception ex)
                {
                    Debug.Log(ex.Message);

                    tryReconnect();

                    //it's important!!! return directly
                    return;
                }

                //publish response from local queue
                if (msg.call_back_listener != null)
                {
                    ResponseMessage response = null;
                    int wait_count = 0;
                    while ((response = n.getResponseMessage()) == null)
                    {
                        if (wait_count > msg.time_time_out)//waite to much
                        {
                            if (msg.handle_time_out == true)
                            {
                                break;
                            }

                            SOCKET_RESTART_TIME++;
                            if (SOCKET_RESTART_TIME > 4)
                            {
                                communication.Close_Connection(true);

                                GameHelper.getInstance().lostConnection();
                                return;
                            }

                            tryReconnect();

                            //it's important!!! return directly
                            return;
                        }
                        try
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                        catch (Exception ex)
                        {
                            Debug.Log(ex.Message);
                        }
                        ++wait_count;
                        if (wait_count == 50 && msg.quiet == false)
                        {
                        }
                    }
                    if (response != null) //get a reply and call
                    {
                        msg.callBack(response);
                    }
                    else  //time out and call
                    {
                        msg.callBack(new ResponseMessage(-2, null));
                    }
                }

                SOCKET_RESTART_TIME = 0;
            }
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
            // Any other failure in the loop brings up a new connection and worker, as a failed
            // send does; an abort or quit ends this worker only.
            if (running && !(ex is System.Threading.ThreadAbortException))
            {
                tryReconnect();
            }
        }

    }

    private void tryReconnect()
    {
        try
        {
            communication.Close_Connection(true);
            bool re = communication.Connect();
            if (re == false)
            {
                communication.Close_Connection(true);
                NetManager.Instance().Connect(false);
            }
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }
}
