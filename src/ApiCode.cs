/*
 * Holds integer codes for requests, their responses and connection status. Each response id is its
 * request id plus REQUEST_RESPONSE, so a response can be paired with its request by subtracting
 * 100.
 */
using UnityEngine;

public class ApiCode {
	public const int APICODE_MAX = 10000;
	public const int APICODE_NONE = -100000;

	/// <summary>
	/// These negative status codes cannot collide with any request or response id, because all of
	/// those are positive.
	/// </summary>
	public const int LOST_CONNECTION = -1;
	public const int TIME_OUT = -2;
	public const int KICK_OFF = 3;

	/// <summary>
	/// This offset is added to each request id to form its response id: login is 1, so
	/// API_LOGIN_RESPONSE is 101 and API_RANK_RESPONSE is 118.
	/// </summary>
	public const int REQUEST_RESPONSE = 100;
	public const int API_LOGIN_REQUEST = 1;
	public const int API_MATCH_REQUEST = 2;
	public const int API_PVP_REQUEST = 3;
	public const int API_LEAVE_ROOM_REQUEST = 4;
	public const int API_WIN_REQUEST = 5;
	public const int API_EXCHANGE_TURN_REQUEST = 6;
	public const int API_REMATCH_REQUEST = 7;
	public const int API_ACCEPT_REQUEST = 8;
	public const int API_COLLECT_ACHIEVEMENT_REQUEST = 9;
	public const int API_SHOOT_REQUEST = 10;
	public const int API_MATCH_QUIT_REQUEST = 11;
	public const int API_ICON_INDEX_REQUEST = 13;
	public const int API_CHANGE_USER_NAME_REQUEST = 15;
	public const int API_COLLECT_MONEY_REQUEST = 16;
	public const int API_CHAT_REQUEST = 17;
	public const int API_RANK_REQUEST = 18;
	/// <summary>
	/// API_RANKX_REQUEST has no paired response constant below.
	/// </summary>
	public const int API_RANKX_REQUEST = 18000;

	public const int API_LOGIN_RESPONSE = API_LOGIN_REQUEST + REQUEST_RESPONSE;
	public const int API_MATCH_RESPONSE = API_MATCH_REQUEST + REQUEST_RESPONSE;
	public const int API_PVP_RESPONSE = API_PVP_REQUEST + REQUEST_RESPONSE;
	public const int API_LEAVE_ROOM_RESPONSE = API_LEAVE_ROOM_REQUEST + REQUEST_RESPONSE;
	public const int API_WIN_RESPONSE = API_WIN_REQUEST + REQUEST_RESPONSE;
	public const int API_EXCHANGE_TURN_RESPONSE = API_EXCHANGE_TURN_REQUEST + REQUEST_RESPONSE;
	public const int API_REMATCH_RESPONSE = API_REMATCH_REQUEST + REQUEST_RESPONSE;
	public const int API_ACCEPT_RESPONSE = API_ACCEPT_REQUEST + REQUEST_RESPONSE;
	public const int API_COLLECT_ACHIEVEMENT_RESPONSE = API_COLLECT_ACHIEVEMENT_REQUEST + REQUEST_RESPONSE;
	public const int API_SHOOT_RESPONSE = API_SHOOT_REQUEST + REQUEST_RESPONSE;
	public const int API_MATCH_QUIT_RESPONSE = API_MATCH_QUIT_REQUEST + REQUEST_RESPONSE;
	public const int API_ICON_INDEX_RESPONSE = API_ICON_INDEX_REQUEST + REQUEST_RESPONSE;
	public const int API_CHANGE_USER_NAME_RESPONSE = API_CHANGE_USER_NAME_REQUEST + REQUEST_RESPONSE;
	public const int API_COLLECT_MONEY_RESPONSE = API_COLLECT_MONEY_REQUEST + REQUEST_RESPONSE;
	public const int API_CHAT_RESPONSE = API_CHAT_REQUEST + REQUEST_RESPONSE;
	public const int API_RANK_RESPONSE = API_RANK_REQUEST + REQUEST_RESPONSE;

	/// <summary>
	/// The heartbeat follows the same offset rule: 23 + 100 gives 123.
	/// </summary>
	public const int API_HEART_BEAT_REQUEST = 23;
	public const int API_HEART_BEAT_RESPONSE = API_HEART_BEAT_REQUEST + REQUEST_RESPONSE;

	/// <summary>
	/// The kick-off response is fixed at 401 rather than derived from a request id.
	/// </summary>
	public const int API_KICKOFF_RESPONSE = 401;
}
