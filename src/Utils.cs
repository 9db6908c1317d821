namespace SocketCode
{
}

/// <summary>
/// Helpers for the socket layer and the UI. The bool flag of the byte helpers asks for network
/// (big-endian) order; both ends of the wire use these same helpers.
/// </summary>
public static class Utils
{
	public static bool isNull(string s)
	{
		return string.IsNullOrEmpty(s);
	}

	public static byte[] getBytes(int value, bool bigEndian)
	{
		byte[] bytes = new byte[4];
		getBytes(value, bigEndian, bytes);
		return bytes;
	}

	public static void getBytes(int value, bool bigEndian, byte[] bytes)
	{
		for (int i = 0; i < 4; i++)
		{
			bytes[bigEndian ? 3 - i : i] = (byte)(value >> (8 * i));
		}
	}

	public static void getBytes(long value, bool bigEndian, byte[] bytes)
	{
		for (int i = 0; i < 8; i++)
		{
			bytes[bigEndian ? 7 - i : i] = (byte)(value >> (8 * i));
		}
	}

	public static int getInt(byte[] bytes, bool bigEndian)
	{
		int value = 0;
		for (int i = 0; i < 4; i++)
		{
			value |= bytes[bigEndian ? 3 - i : i] << (8 * i);
		}
		return value;
	}

	public static string FormatTimeInt(int seconds)
	{
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}

	public static string FormatTimeLong(long seconds)
	{
		return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
	}

	public static string GetFloatString(float value)
	{
		return value.ToString("0.0");
	}
}
