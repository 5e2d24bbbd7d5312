/*
 * Sends local notifications through the UTNotifications Manager singleton. Initialize must run
 * before anything else: it stores the manager, subscribes to its click event and then initializes
 * it. Clicks are forwarded to NotificationClicked as the received notification's id. Clearing and
 * scheduling run as coroutines on CoroutineManager and wait a few frames before they touch the
 * manager. The finalizer removes the click handler if it was attached.
 */
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using PrineRex.Utils.Behaviours;
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UTNotifications;

namespace PrineRex.LocalNotifications {
    [UsedImplicitly]
    public class UTLocalNotificationsService : ILocalNotificationsService {
        private Manager notificationsManager;

        /// <summary>
        /// Set once the click handler is subscribed; the finalizer checks it before unsubscribing.
        /// </summary>
        private bool callbacksAttached;

        public UnityAction<int> NotificationClicked { get; set; }

        public void Initialize() {
            InitializeManager();
        }

        private void InitializeManager() {
            notificationsManager = Manager.Instance;
            notificationsManager.OnNotificationClicked += OnNotificationClicked;
            callbacksAttached = true;
            notificationsManager.Initialize(true, 0, false);
        }

        private void OnNotificationClicked(ReceivedNotification notification) {
            // Forwards only the id of the received notification to NotificationClicked
            // subscribers.
            NotificationClicked.Dispatch(notification.id);
        }

        private IEnumerator WaitAndClearNotifications() {
            yield return null;
            yield return null;
            // Hides shown notifications, then cancels pending ones. This needs Initialize to have
            // set notificationsManager.
            notificationsManager.HideAllNotifications();
            notificationsManager.CancelAllNotifications();
        }

        private IEnumerator WaitAndScheduleNotifications(List<LocalNotificationData> notifications) {
            yield return null;
            yield return null;
            yield return null;
            // The list is read three frames after the call, so any changes the caller makes to it
            // in between are what get scheduled.
            foreach (LocalNotificationData notificationData in notifications) {
                // Each entry uses its packed generalNotificationID as the notification ID.
                notificationsManager.ScheduleNotification(notificationData.notificationTime, notificationData.title,
                    notificationData.text, notificationData.generalNotificationID);
            }
        }

        public void ClearNotifications() {
            CoroutineManager.StartCoroutine(WaitAndClearNotifications());
        }

        public void ScheduleNotifications(List<LocalNotificationData> notifications) {
            CoroutineManager.StartCoroutine(WaitAndScheduleNotifications(notifications));
        }

        ~UTLocalNotificationsService() {
            if (callbacksAttached && notificationsManager != null) {
                notificationsManager.OnNotificationClicked -= OnNotificationClicked;
            }
        }
    }
}
