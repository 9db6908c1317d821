/*
 * Worker loop that drains NetConnect's request queue onto its TCP socket. Each message is framed
 * as a 4-byte api code, an 8-byte transaction id and the request body, all sent in one write. For
 * messages with a callback, the loop then polls NetConnect for the reply and calls back with it or
 * with a timeout. notifyMessage wakes the loop and quit stops it, both by pulsing the shared
 * signal object. A send failure or a repeated timeout ends this worker after starting a reconnect.
 */
using System;
using UnityEngine;
using System.Net.Sockets;

public class TcpThreadSending
{
    private NetConnect communication;
    private bool running = true;
    private System.Object signal = new System.Object();
    private byte[] bytes_api = new byte[4];
    private byte[] bytes_tran = new byte[8];
    /// <summary>
    /// Reused for every message: the 12-byte header leaves room for request bodies up to 65520
    /// bytes. A longer body makes Array.Copy throw, which ends in the outer catch's reconnect.
    /// </summary>
    private byte[] bytes_send = new byte[65532];
    public TcpThreadSending(NetConnect communication)
    {
        this.communication = communication;
    }
    /// <summary>
    /// Static, so consecutive timeouts are counted across workers; it is reset after each message
    /// completes.
    /// </summary>
    static int socket_restart_count = 0;
    public void quit()
    {
        // Cleared before the pulse so a waiting loop exits at its next check of running.
        running = false;
        lock (signal)
        {
            System.Threading.Monitor.PulseAll(signal);
        }
    }
    public void notifyMessage()
    {
        lock (signal)
        {
            System.Threading.Monitor.PulseAll(signal);
        }
    }


    public void run()
    {
        try
        {
            while (running)
            {
                NetConnect netConnect = NetConnect.Instance();
                if (netConnect == null)
                    continue;

                TcpClient client = netConnect.getTcpClient();
                if (client == null)
                {
                    running = false;
                }

                RequestMessage msg = netConnect.request_queue.Dequeue();
                if (msg == null)
                {
                    // Checked again under the lock, so a notify between Dequeue and Wait is not lost.
                    lock (signal)
                    {
                        if (running && netConnect.request_queue.Count == 0)
                        {
                            System.Threading.Monitor.Wait(signal);
                        }
                    }
                    continue;
                }

                if (msg.call_back_listener != null)
                {
                    // Set before sending, so the response slot is empty and filtered for this
                    // api's reply before any reply can arrive.
                    netConnect.setCallFilters(msg.api + ApiCode.REQUEST_RESPONSE);
                    netConnect.setResponseMessage(null);
                }

                //send to socket
                Utils.getBytes(msg.api, true, bytes_api);
                Utils.getBytes(msg.transaction_id, true, bytes_tran);
                // Layout: bytes 0–3 hold the api, bytes 4–11 the transaction id, and the body
                // starts at 12.
                Array.Copy(bytes_api, 0, bytes_send, 0, 4);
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

                    // After reconnecting, this worker returns instead of going on with the closed
                    // client; the message that failed is not retried here.
                    tryReconnect();

                    //it's important!!! return directly
                    return;
                }

                //publish response from local queue
                if (msg.call_back_listener != null)
                {
                    ResponseMessage response = null;
                    int wait_count = 0;
                    while ((response = netConnect.getResponseMessage()) == null)
                    {
                        // time_time_out counts 100 ms polls, so a value of 30 gives up after 31
                        // polls, about 3.1 seconds.
                        if (wait_count > msg.time_time_out)//waite to much
                        {
                            // Messages that handle their own timeout get a TIME_OUT response
                            // instead of triggering a reconnect.
                            if (msg.handle_time_out == true)
                            {
                                break;
                            }

                            socket_restart_count++;
                            // On the fifth consecutive timeout with no completed message in
                            // between, the connection is closed and lostConnection is called
                            // instead of reconnecting.
                            if (socket_restart_count > 4)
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
                        msg.callBack(new ResponseMessage(ApiCode.TIME_OUT, null));
                    }
                }

                // Reached only after a message is sent and any reply is handled, so the timeout
                // count starts over.
                socket_restart_count = 0;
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
            // The old connection is closed before a fresh Connect; if that fails, it is closed
            // again and NetManager is asked to connect instead.
            communication.Close_Connection(true);
            bool connected = communication.Connect();
            if (connected == false)
            {
                communication.Close_Connection(true);
                NetManager.Instance().Connect(false);
            }
        }
        catch (Exception ex)
        {
            // Failures here are only logged; the calling code returns either way.
            Debug.Log(ex.Message);
        }
    }
}
