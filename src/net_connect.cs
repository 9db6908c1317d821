/*
 * Links one shared TcpClient to a background sending worker and two queues. Requests built by call
 * go through send into request_queue, which wakes the TcpThreadSending worker. Replies arrive in
 * onMessageReceived, where each is either captured for a waiting call when it matches call_filter
 * or queued in response_queue, from which On_Message takes them. Connect must succeed before
 * traffic flows. Close_Connection and DisposeX tear everything down and empty both queues.
 * ResponseMessage pairs an api code with the raw reply bytes.
 */
using System;
using UnityEngine;

public class NetConnect : TcpCallBack
{
    /// <summary>
    /// Called by the TcpClient, which Connect registers through SetCallBack. A failure while
    /// wrapping the reply is logged and that reply is dropped.
    /// </summary>
    public void onMessageReceived(int api, byte[] msg)
    {
        try
        {
            ResponseMessage responseMessage = new ResponseMessage(api, msg);
            bool queueForMainThread = true;
            // A reply that matches the pending filter is handed to the waiting call instead of the
            // queue. A filter of -2 accepts any api, and APICODE_NONE turns the filter off. After a
            // match the filter is reset to -1.
            if (call_filter != ApiCode.APICODE_NONE && (call_filter == responseMessage.api || call_filter == -2))
            {
                call_responsemessage = responseMessage;
                call_filter = -1;
                queueForMainThread = false;
            }
            if (queueForMainThread)
            {
                response_queue.Enqueue(responseMessage);
            }
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }

    /// <summary>
    /// Closes non-quietly so that the outer listener set through setCallBackListener hears of the
    /// loss.
    /// </summary>
    public void onConnectionLost()
    {
        Close_Connection(false);
    }

    public void setCallBackListener(TcpCallBack call_back_listener)
    {
        this.call_back_listener = call_back_listener;
    }

    /// <summary>
    /// Harder teardown than Close_Connection: it aborts the sending thread, disposes the client and
    /// never calls the outer listener.
    /// </summary>
    public void DisposeX()
    {
        if (sending_worker != null)
        {
            sending_worker.quit();
        }
        if (sending_thread != null)
        {
            sending_thread.Abort();
        }
        sending_worker = null;
        sending_thread = null;
        try
        {
            if (client != null)
            {
                client.Dispose();
            }
            client = null;
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }
        request_queue.Clear();
        response_queue.Clear();
        connect_status = false;
    }

    /// <summary>
    /// Asks the worker to quit but does not abort its thread. Both queues are cleared, so pending
    /// requests and unread replies are lost. quiet suppresses the onConnectionLost callback.
    /// </summary>
    public void Close_Connection(bool quiet)
    {
        if (sending_worker != null)
        {
            sending_worker.quit();
        }
        sending_worker = null;
        sending_thread = null;
        try
        {
            if (client != null)
            {
                client.Close();
            }
            client = null;
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }
        request_queue.Clear();
        response_queue.Clear();
        connect_status = false;
        if (!quiet && call_back_listener != null)
        {
            call_back_listener.onConnectionLost();
        }
    }

    /// <summary>
    /// Takes the oldest reply from response_queue, which onMessageReceived and send fill.
    /// </summary>
    public ResponseMessage On_Message()
    {
        return response_queue.Dequeue();
    }

    public TcpClient getTcpClient()
    {
        return client;
    }

    /// <summary>
    /// Reply captured by the call filter. It stays until setResponseMessage overwrites it or
    /// another match replaces it.
    /// </summary>
    public ResponseMessage getResponseMessage()
    {
        return call_responsemessage;
    }

    /// <summary>
    /// Arms the capture in onMessageReceived: pass an api code to catch that reply, -2 to catch any
    /// reply, or APICODE_NONE to turn capture off.
    /// </summary>
    public void setCallFilters(int call_filter)
    {
        this.call_filter = call_filter;
    }

    public void setResponseMessage(ResponseMessage msg)
    {
        call_responsemessage = msg;
    }

    /// <summary>
    /// Wraps the arguments in a RequestMessage and hands it to send.
    /// </summary>
    public void call(bool handle_time_out, bool quiet, long transaction_id, int api, byte[] request,
                     SocketCallBack call_back_listener, int time_out)
    {
        RequestMessage requestMessage = new RequestMessage();
        requestMessage.api = api;
        requestMessage.quiet = quiet;
        requestMessage.request = request;
        requestMessage.transaction_id = transaction_id;
        requestMessage.handle_time_out = handle_time_out;
        requestMessage.call_back_listener = call_back_listener;
        requestMessage.time_time_out = time_out;
        Debug.Log("add request to queue:  " + api);
        send(requestMessage);
    }

    /// <summary>
    /// Same as the longer overload, with quiet set to false and the time-out left at
    /// RequestMessage.TIME_OUT_DEFAULT.
    /// </summary>
    public void call(bool handle_time_out, long transaction_id, int api, byte[] request,
                     SocketCallBack call_back_listener)
    {
        RequestMessage requestMessage = new RequestMessage();
        requestMessage.api = api;
        requestMessage.quiet = false;
        requestMessage.request = request;
        requestMessage.transaction_id = transaction_id;
        requestMessage.handle_time_out = handle_time_out;
        requestMessage.call_back_listener = call_back_listener;
        Debug.Log("add request to queue:  " + api + "  " + transaction_id);
        send(requestMessage);
    }

    /// <summary>
    /// Without a client, nothing is queued. The worker is started here if Connect did not start
    /// one. The request is queued before notifyMessage so the woken worker finds it.
    /// </summary>
    public void send(RequestMessage request)
    {
        if (!checkNetwork())
        {
            return;
        }
        if (client == null)
        {
            Close_Connection(false);
            // With no client, the connection is closed and a reply with api LOST_CONNECTION is queued so that
            // the main thread sees the failure.
            response_queue.Enqueue(new ResponseMessage(ApiCode.LOST_CONNECTION, null));
            return;
        }
        if (sending_thread == null)
        {
            sending_worker = new TcpThreadSending(this);
            sending_thread = new System.Threading.Thread(sending_worker.run);
            sending_thread.Start();
        }
        request_queue.Enqueue(request);
        sending_worker.notifyMessage();
    }

    /// <summary>
    /// Returns true, so send never stops at this check.
    /// </summary>
    public bool checkNetwork()
    {
        return true;
    }

    private NetConnect()
    {
    }

    // The connect thread and the main thread both ask for it first at the start: one instance.
    public static NetConnect Instance()
    {
        lock (typeof(NetConnect))
        {
            if (_instance == null)
            {
                _instance = new NetConnect();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Errors from DisposeX are logged and the instance is cleared anyway, so the next Instance
    /// call builds a new one.
    /// </summary>
    public static void Dispose()
    {
        try
        {
            if (_instance != null)
            {
                _instance.DisposeX();
            }
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message + "\n" + ex.StackTrace);
        }
        _instance = null;
    }

    public bool GetStatus()
    {
        return connect_status;
    }

    /// <summary>
    /// Reuses the existing client or takes TcpClient.getInstance, clears replies left from an
    /// earlier session and registers itself for callbacks. On success, any old worker is told to
    /// quit and its thread is aborted before a fresh pair starts, and NetManager gets event 1.
    /// Returns false on failure or on an exception.
    /// </summary>
    public bool Connect()
    {
        try
        {
            if (client == null)
            {
                client = TcpClient.getInstance();
            }
            response_queue.Clear();
            client.SetCallBack(this);
            if (client != null)
            {
                connect_status = client.Connect();
            }
            if (connect_status)
            {
                if (sending_worker != null)
                {
                    sending_worker.quit();
                }
                sending_worker = new TcpThreadSending(this);
                if (sending_thread != null)
                {
                    sending_thread.Abort();
                }
                sending_thread = new System.Threading.Thread(sending_worker.run);
                sending_thread.Start();
            }
            Debug.Log("=== tcpclient connect status: " + connect_status);
            if (connect_status)
            {
                NetManager.Instance().PushEvent(1);
            }
            return connect_status;
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }
        return false;
    }

    /// <summary>
    /// Requests waiting for the sending worker; cleared by both teardown paths.
    /// </summary>
    public ConCurrentQueue<RequestMessage> request_queue = new ConCurrentQueue<RequestMessage>();

    /// <summary>
    /// -1 until setCallFilters arms it, and reset to -1 after each capture.
    /// </summary>
    public int call_filter = -1;

    private static NetConnect _instance;

    /// <summary>
    /// Reply held for a caller waiting on the filter instead of going through response_queue.
    /// </summary>
    private ResponseMessage call_responsemessage;

    private TcpClient client = null;

    private TcpThreadSending sending_worker = null;

    private System.Threading.Thread sending_thread;

    /// <summary>
    /// Result of the last client.Connect; set to false by both teardown paths.
    /// </summary>
    private bool connect_status;

    private ConCurrentQueue<ResponseMessage> response_queue = new ConCurrentQueue<ResponseMessage>();

    private TcpCallBack call_back_listener;
}

/// <summary>
/// content is null for the LOST_CONNECTION reply that send queues when there is no client.
/// </summary>
public class ResponseMessage
{
    public ResponseMessage(int api, byte[] content)
    {
        this.api = api;
        this.content = content;
    }

    public int api;

    public byte[] content;
}
