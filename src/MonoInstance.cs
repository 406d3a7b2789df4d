using UnityEngine;

/// <summary>
/// Singleton base: the last object of type T to wake up is the instance.
/// </summary>
public class MonoInstance<T> : MonoBehaviour where T : MonoInstance<T>
{
    public static T instance;

    protected void Awake()
    {
        instance = (T)this;
    }

    public static T GetInstance()
    {
        return instance;
    }
}
