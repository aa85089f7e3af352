// Stand-in for the device's local notifications (Unity's Android notifications package): there is
// no device here, so cancelling does nothing.
namespace Unity.Notifications.Android
{
    public static class AndroidNotificationCenter
    {
        public static void CancelAllNotifications()
        {
        }
    }
}
