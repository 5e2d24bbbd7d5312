using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// Local notifications: the configured ones scheduled at start (general id = id * 100 + the
    /// index of the day), and a tapped one logged with its id and slot.
    /// </summary>
    public class NotificationsTests
    {
        [Fact]
        public void AtStartTheConfiguredNotificationsAreScheduled()
        {
            var before = DateTime.Now;
            var output = ExampleRun.Run("show");
            var after = DateTime.Now;
            var boot = output.Substring(0, output.IndexOf("> show", StringComparison.Ordinal));
            var scheduled = Regex.Matches(boot, @"\[UTNotifications\] scheduled (\d+) at (\S+ \S+): (.*)");
            Assert.Equal(5, scheduled.Count);
            // Old ones are cleared before the new ones are scheduled.
            var cancelled = boot.IndexOf("all notifications cancelled", StringComparison.Ordinal);
            Assert.InRange(cancelled, 0, scheduled[0].Index - 1);
            var expected = new[] { (100, 1, "New puzzles are waiting"), (101, 3, "New puzzles are waiting"),
                (200, 2, "Your daily bonus is ready"), (300, 7, "We miss you"), (301, 14, "We miss you") };
            for (var i = 0; i < expected.Length; i++)
            {
                var (id, days, title) = expected[i];
                Assert.Equal(id.ToString(), scheduled[i].Groups[1].Value);
                Assert.Equal(title, scheduled[i].Groups[3].Value);
                // That many days on, moved into the hours 10 to 21.
                var time = DateTime.ParseExact(scheduled[i].Groups[2].Value, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                Assert.True(time.Date == before.AddDays(days).Date || time.Date == after.AddDays(days).Date, scheduled[i].Value);
                Assert.InRange(time.TimeOfDay, TimeSpan.FromHours(10), TimeSpan.FromHours(21));
            }
        }

        [Fact]
        public void TappingOneLogsNotificationClickWithItsIdAndSlot()
        {
            var output = ExampleRun.Run("notification 301");
            Assert.Contains("event NotificationClick {id=3, time=1}", output.Of("notification 301"));
        }
    }
}
