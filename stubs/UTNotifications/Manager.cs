// Stand-in for UTNotifications' UTNotifications.Manager (the OS's notifications; not rebuilt): keeps the
// scheduled notifications; the host taps one by its id.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UTNotifications
{
    public class Manager
    {
        public static Manager Instance { get; } = new Manager();

        public event Action<ReceivedNotification> OnNotificationClicked;

        private readonly Dictionary<int, ReceivedNotification> scheduled = new Dictionary<int, ReceivedNotification>();

        public void Initialize(bool willHandleReceivedNotifications, int startId, bool incrementalId)
        {
        }

        /// <summary>
        /// None is ever shown in a tray here, so there is nothing to hide.
        /// </summary>
        public void HideAllNotifications()
        {
        }

        public void CancelAllNotifications()
        {
            scheduled.Clear();
            Debug.Log("[UTNotifications] all notifications cancelled");
        }

        /// <summary>
        /// A notification with the same id replaces the earlier one.
        /// </summary>
        public void ScheduleNotification(DateTime triggerDateTime, string title, string text, int id)
        {
            scheduled[id] = new ReceivedNotification(id, title);
            Debug.Log($"[UTNotifications] scheduled {id} at {triggerDateTime:yyyy-MM-dd HH:mm}: {title}");
        }

        /// <summary>
        /// Host-side: not in UTNotifications. The player taps the scheduled notification with this id.
        /// </summary>
        public void TapNotification(int id)
        {
            if (!scheduled.Remove(id, out var notification))
            {
                Debug.Log($"[UTNotifications] no scheduled notification {id}");
                return;
            }
            Debug.Log($"[UTNotifications] notification {id} tapped: {notification.title}");
            OnNotificationClicked?.Invoke(notification);
        }
    }
}
