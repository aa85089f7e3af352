using UnityEngine;
using Unity.Notifications.Android;

/// <summary>
/// Lazily created singleton for the device's SDK calls.
/// </summary>
public class SDKTool : MonoBehaviour
{
    private static SDKTool _instance;

    public static SDKTool Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject _object = new GameObject();
                _object.name = "SDKTool";
                _instance = _object.AddComponent<SDKTool>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Cancels every scheduled local notification.
    /// </summary>
    public void RemoveLocalNotification()
    {
        AndroidNotificationCenter.CancelAllNotifications();
    }
}
