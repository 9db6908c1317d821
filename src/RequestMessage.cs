/*
 * One outgoing request: its api code, payload bytes, time-out and the listener whose reply handler
 * runs on the main thread through Loom.
 */
using System;
using UnityEngine;

public class RequestMessage
{
	/// <summary>
	/// Drops the reply when there is no listener or the listener does not accept msg.api.
	/// Exceptions from the listener are logged.
	/// </summary>
	public void callBack(ResponseMessage msg)
	{
		if (call_back_listener == null)
		{
			return;
		}
		if (!call_back_listener.accept(msg.api))
		{
			return;
		}
		Loom.QueueOnMainThread(delegate()
		{
            try
            {
                call_back_listener.socketCallBack(this, msg);
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
            }
        }
        );
	}

	/// <summary>
	/// Counts attempts: the first three calls return true, and the fourth and later calls return
	/// false.
	/// </summary>
	public bool resend()
	{
		resend_count++;
		if (resend_count > 3)
		{
			return false;
		}
        return true;
	}

	public int api;

	public long transaction_id;

	public bool handle_time_out;

	public bool quiet;

	public byte[] request;

	public int time_time_out = TIME_OUT_DEFAULT;

	public static int TIME_OUT_DEFAULT = 1000;

	private int resend_count;

	public SocketCallBack call_back_listener;
}
