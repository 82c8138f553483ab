/*
 * Reads and writes saved values through PlayerPrefs, with Flush asking PlayerPrefs to write them
 * out.
 */
using UnityEngine;

/// <summary>
/// Saved values over PlayerPrefs; bools are stored as 1 / 0.
/// </summary>
public class GameData {
	public static bool GetBool(string key, bool defaultValue) {
		// True only when the stored int is exactly 1; any other stored number reads as false.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	public static void SetBool(string key, bool value) {
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public static int GetInt(string key, int defaultValue) {
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetInt(string key, int value) {
		PlayerPrefs.SetInt(key, value);
	}

	public static void Flush() {
		PlayerPrefs.Save();
	}
}
