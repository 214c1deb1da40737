// Stand-in for the outside EncryptedPlayerPrefs script (plain replacement, written from PlayerSession's calls).
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Stores values through PlayerPrefs, each with a checksum under a companion key: the MD5 of the
/// key, the value and the keys table. A value whose checksum is missing or does not match reads as
/// the caller's default. The caller fills keys before the first call.
/// </summary>
public static class EncryptedPlayerPrefs
{
	public static string[] keys;

	public static void SetInt (string key, int value)
	{
		PlayerPrefs.SetInt (key, value);
		PlayerPrefs.SetString (SumKey (key), Sum (key, value.ToString (CultureInfo.InvariantCulture)));
	}

	public static int GetInt (string key, int defaultValue)
	{
		if (!PlayerPrefs.HasKey (key)) {
			return defaultValue;
		}
		int value = PlayerPrefs.GetInt (key, defaultValue);
		if (!IsIntact (key, value.ToString (CultureInfo.InvariantCulture))) {
			return defaultValue;
		}
		return value;
	}

	public static void SetString (string key, string value)
	{
		PlayerPrefs.SetString (key, value);
		PlayerPrefs.SetString (SumKey (key), Sum (key, value));
	}

	public static string GetString (string key, string defaultValue)
	{
		if (!PlayerPrefs.HasKey (key)) {
			return defaultValue;
		}
		string value = PlayerPrefs.GetString (key, defaultValue);
		if (!IsIntact (key, value)) {
			return defaultValue;
		}
		return value;
	}

	private static bool IsIntact (string key, string valueText)
	{
		return PlayerPrefs.GetString (SumKey (key), string.Empty) == Sum (key, valueText);
	}

	private static string SumKey (string key)
	{
		return key + "__sum";
	}

	private static string Sum (string key, string valueText)
	{
		string text = key + "\n" + valueText + "\n" + string.Join ("\n", keys);
		return Convert.ToHexString (MD5.HashData (Encoding.UTF8.GetBytes (text)));
	}
}
