using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The limited-time offer's start time, saved as a round-trip ("o") string.
/// </summary>
public static class ReadAndSaveSystemTime
{
    public static void SetSavedSystemTime(DateTime time)
    {
        PlayerPrefs.SetString("SavedSystemTime", time.ToString("o"));
    }

    public static DateTime GetSavedSystemTime()
    {
        if (!PlayerPrefs.HasKey("SavedSystemTime"))
            return DateTime.MinValue;
        return DateTime.Parse(PlayerPrefs.GetString("SavedSystemTime"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }
}
