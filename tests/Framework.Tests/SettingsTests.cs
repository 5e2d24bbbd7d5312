/*
 * Drives the settings window on scripted input and reads the printed screen after each step. Each
 * toggle flips its state and the mixer snapshot: both on gives SnapshotBoth, music off gives
 * SnapshotSfx, and sfx off gives SnapshotMusic. Closing removes the window. The second test checks
 * that music off persists through a shared prefs file.
 */
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// The settings window: its sound switches, its no-ads button and its close button.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void OpenSwitchSoundsAndClose()
        {
            // Opened on the level packs tab, whose name the window show logs.
            var output = ExampleRun.Run("tap TabToggle#1\nwait 1\ntap SettingsButton\nshow\ntap MusicToggle\nshow\ntap MusicToggle\nshow\ntap SfxToggle\nshow\n"
                + "tap CloseWindowButton\nwait 1\nshow");
            Assert.Contains("event SettingsWindowShow {tab=LevelPacks}", output.Of("tap SettingsButton"));
            var opened = output.Of("show");
            Assert.Contains("SettingsWindow(Clone)", opened);
            Assert.Contains("MusicToggle [on]", opened);
            Assert.Contains("mixer: SnapshotBoth", opened);
            var musicOff = output.After("tap MusicToggle").Of("show");
            Assert.Contains("MusicToggle [off]", musicOff);
            Assert.Contains("mixer: SnapshotSfx", musicOff);
            // Chaining After skips past the second music tap, so this reads the show after music
            // is back on.
            var musicOn = output.After("tap MusicToggle").After("tap MusicToggle").Of("show");
            Assert.Contains("MusicToggle [on]", musicOn);
            Assert.Contains("mixer: SnapshotBoth", musicOn);
            // Music is on again here, so sfx off leaves only music: SnapshotMusic.
            var sfxOff = output.After("tap SfxToggle").Of("show");
            Assert.Contains("SfxToggle [off]", sfxOff);
            Assert.Contains("mixer: SnapshotMusic", sfxOff);
            Assert.DoesNotContain("SettingsWindow(Clone)", output.After("tap CloseWindowButton").Of("show"));
        }

        [Fact]
        public void MusicOffSurvivesARestart()
        {
            var prefs = ExampleRun.NewPrefsFile();
            // This first run only turns music off; the next run reuses its prefs.
            ExampleRun.Run("tap SettingsButton\ntap MusicToggle", prefs);
            var output = ExampleRun.Run("show\ntap SettingsButton\nshow", prefs);
            // The first show comes before the window opens, so the saved setting is already
            // applied at start.
            Assert.Contains("mixer: SnapshotSfx", output.Of("show"));
            var opened = output.After("tap SettingsButton").Of("show");
            Assert.Contains("MusicToggle [off]", opened);
            Assert.Contains("SfxToggle [on]", opened);
            Assert.Contains("music=False, sfx=True", output);
        }
    }
}
