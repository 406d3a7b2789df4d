using UnityEngine;

/// <summary>
/// A repeating period on engine time: IsTimeEnd is true once the period has passed, while enabled.
/// </summary>
public class FlexibleRealTimeController
{
    float period;
    float start;
    bool enabled = true;

    public void ResetPeriodTime(float seconds)
    {
        period = seconds;
        ReEnableRegulator();
    }

    public bool IsTimeEnd()
    {
        return enabled && Time.realtimeSinceStartup - start >= period;
    }

    /// <summary>
    /// Starts the next period.
    /// </summary>
    public void ReEnableRegulator()
    {
        start = Time.realtimeSinceStartup;
        enabled = true;
    }

    public void DisableRegulator()
    {
        enabled = false;
    }
}
