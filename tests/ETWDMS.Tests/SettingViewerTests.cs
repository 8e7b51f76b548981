/*
 * Checks the Setting tab through reflection: the private SetSettings fills the controls from an
 * ETWDevice, and the private fields changedFlag, txtTarget, rdoTarget and rdoTrace are read or set
 * directly, so no window has to be shown. The clock tests change AppConfig.AutoSyncDatetime, which
 * is kept in the exe's config file, so each first saves the value and restores it in a finally
 * block. One of them talks to a wrench process started by WrenchFixture on a serial port.
 */
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using ETWDMS.Configs;
using ETWDMS.Constant;
using ETWDMS.Core;
using ETWDMS.View.Components;
using Xunit;
using static ETWDMS.View.Components.SettingViewer;

namespace ETWDMS.Tests
{
    /// <summary>
    /// The Setting tab's change detection and the clock choice kept in the config file.
    /// </summary>
    public class SettingViewerTests
    {
        /// <summary>
        /// Reads a private instance field of SettingViewer by name; GetField returns null for a
        /// misspelled name, so GetValue would then throw.
        /// </summary>
        private static object Field(object owner, string name) =>
            typeof(SettingViewer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static SettingViewer LoadedViewer()
        {
            // Target mode with offset 3 and brightness 80 gives the controls known starting
            // values; after SetSettings fills them, changedFlag must still read NONE, as the first
            // test checks.
            var device = new ETWDevice { SimpMode = ConstantSimpMode.SimpMode.TARGET, TargetOffset = 3, Brightness = 80 };
            var viewer = new SettingViewer { ETWDevice = device };
            // SetSettings is called directly, as the viewer calls it after a load, so no window
            // handle is needed.
            typeof(SettingViewer).GetMethod("SetSettings", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(viewer, null);
            return viewer;
        }

        [Fact]
        public void TargetOffsetAloneCountsAsAChangeOfTheSimpleMode()
        {
            var viewer = LoadedViewer();
            Assert.Equal(SettingChangedFlag.NONE, (SettingChangedFlag)Field(viewer, "changedFlag"));
            ((NumericUpDown)Field(viewer, "txtTarget")).Value = 4;
            // Only the target offset moved, from 3 to 4, and that alone must set the SimpMode flag
            // and no other.
            Assert.Equal(SettingChangedFlag.SimpMode, (SettingChangedFlag)Field(viewer, "changedFlag"));
        }

        [Fact]
        public void ClickedRadioButtonClearsTheOthersOfItsGroupEvenWhenAlreadyToggled()
        {
            var viewer = LoadedViewer();
            var target = (RadioButton)Field(viewer, "rdoTarget");
            var trace = (RadioButton)Field(viewer, "rdoTrace");
            // Mono toggles Checked before raising Click, even with AutoCheck off.
            trace.Checked = true;
            // The click handler is invoked directly with rdoTrace as the sender; it must leave
            // trace checked and uncheck the other buttons of the group, rdoTarget among them.
            typeof(SettingViewer).GetMethod("rdoGroup_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(viewer, new object[] { trace, System.EventArgs.Empty });
            Assert.True(trace.Checked);
            Assert.False(target.Checked);
        }

        [Fact]
        public void AutoClockIsWrittenOnEverySettingsLoad()
        {
            bool before = AppConfig.AutoSyncDatetime;
            // The using block disposes the fixture even when an assertion fails, which kills the
            // wrench process and deletes its port.
            using (var wrench = new WrenchFixture())
            {
                try
                {
                    // Set before SetSettings runs, because every call is then expected to write
                    // the clock.
                    AppConfig.AutoSyncDatetime = true;
                    var device = new ETWDevice { PortName = wrench.PortName };
                    device.Connect();
                    var viewer = new SettingViewer { ETWDevice = device };
                    // What the viewer does on each SettingLoaded, without a window to Invoke on.
                    var setSettings = typeof(SettingViewer).GetMethod("SetSettings", BindingFlags.Instance | BindingFlags.NonPublic);

                    setSettings.Invoke(viewer, null);
                    // Two loads must give two clock writes, so a viewer that writes the clock only
                    // on its first load would fail.
                    setSettings.Invoke(viewer, null);
                    device.Disconnect();

                    // WaitForLines polls the wrench output for up to its default 2000 ms, looking
                    // for at least two lines that start with "clock ".
                    Assert.True(wrench.WaitForLines("clock ", 2));
                }
                finally
                {
                    AppConfig.AutoSyncDatetime = before;
                }
            }
        }

        [Fact]
        public void AutoSyncDatetimeIsSavedAndReadBackAtOnce()
        {
            bool before = AppConfig.AutoSyncDatetime;
            try
            {
                AppConfig.AutoSyncDatetime = !before;
                // A fresh OpenExeConfiguration reads the file on disk, which shows the setter
                // saved at once; true is stored as "1" and false as "0".
                var saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Assert.Equal(before ? "0" : "1", saved.AppSettings.Settings["AutoSyncDatetime"].Value);
                // The getter must return the new value straight away.
                Assert.Equal(!before, AppConfig.AutoSyncDatetime);
                // Setting the value back tests the same round trip in the other direction.
                AppConfig.AutoSyncDatetime = before;
                Assert.Equal(before, AppConfig.AutoSyncDatetime);
            }
            finally
            {
                AppConfig.AutoSyncDatetime = before;
            }
        }
    }
}
