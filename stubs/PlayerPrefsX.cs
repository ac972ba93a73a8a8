// Stand-in for the PlayerPrefsX helper (bools and arrays kept through PlayerPrefs): a bool is an int
// 0/1, an array is its items joined by '|' in one string.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
		// Always true: an error from PlayerPrefs here is thrown to the caller, while the real
		// PlayerPrefsX catches it and returns false.
		return true;
	}

	public static bool GetBool(string name) => PlayerPrefs.GetInt(name) == 1;
	public static bool GetBool(string name, bool defaultValue) => PlayerPrefs.HasKey(name) ? GetBool(name) : defaultValue;

	public static bool SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join("|", values));
		return true;
	}

	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s.Length == 0 ? new int[0] : s.Split('|').Select(int.Parse).ToArray();
	}

	public static int[] GetIntArray(string key, int defaultValue, int defaultSize) =>
		PlayerPrefs.HasKey(key) ? GetIntArray(key) : Enumerable.Repeat(defaultValue, defaultSize).ToArray();

	public static bool SetBoolArray(string key, bool[] values) => SetIntArray(key, values.Select(b => b ? 1 : 0).ToArray());

	public static bool[] GetBoolArray(string key) => GetIntArray(key).Select(i => i == 1).ToArray();

	public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize) =>
		PlayerPrefs.HasKey(key) ? GetBoolArray(key) : Enumerable.Repeat(defaultValue, defaultSize).ToArray();
}
