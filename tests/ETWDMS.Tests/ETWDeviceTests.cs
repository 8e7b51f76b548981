/*
 * Drives ETWDevice against WrenchFixture serial wrenches, with one xUnit fact per main-window job:
 * discovery, connecting and loading settings, disconnecting, losing the line under the heartbeat,
 * writing settings and restoring factory defaults, setting the clock, pairing requests with
 * replies under errors and concurrency, and the settings-page links. Most facts open a fixture in
 * a using block, connect through the Connect helper, act on the device and disconnect before the
 * fixture is disposed. Private members are reached through reflection: the viewers' control fields
 * and ETWMessageProcess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ETWDMS.Constant;
using ETWDMS.Core;
using ETWDMS.View.Components;
using Xunit;
using static ETWDMS.View.Components.SettingViewer;

namespace ETWDMS.Tests
{
    /// <summary>
    /// The jobs of the main window through ETWDevice, against the stand-in wrench (stubs/wrench).
    /// </summary>
    public class ETWDeviceTests
    {
        /// <summary>
        /// Sets only PortName before Connect, so each fact works with a device bound to one
        /// fixture's port. The caller owns the returned device and must disconnect it.
        /// </summary>
        private static ETWDevice Connect(WrenchFixture wrench)
        {
            var device = new ETWDevice { PortName = wrench.PortName };
            device.Connect();
            return device;
        }

        [Fact]
        public void FindDevices_ListsEveryWrenchAndSkipsOtherPorts()
        {
            using (var a = new WrenchFixture("ETW-Alpha", 2301001, "seed-a.txt"))
            using (var b = new WrenchFixture("ETW-Bravo", 2301002, "seed-b.txt"))
            {
                // FindDevices returns a map keyed by port name and passes port names back through
                // the out list. The list must leave out ports with no wrench, such as the serial
                // port checked below.
                var devices = new ETWDevice().FindDevices(out List<string> portNames);

                // The display name joins the fixture's name and its serial number padded to ten
                // digits, so 2301001 becomes 0002301001.
                Assert.Equal("ETW-Alpha-0002301001", devices[a.PortName].ToString());
                Assert.Equal("ETW-Bravo-0002301002", devices[b.PortName].ToString());
                // Assert.Same requires the model number to resolve to the shared
                // ConstantTorqueRange.H instance, not an equal copy.
                Assert.Same(ConstantTorqueRange.H, devices[a.PortName].ModelNumber.TorqueRange);
                Assert.DoesNotContain("/dev/ttyS0", portNames);
            }
        }

        [Fact]
        public void Connect_LoadsTheWrenchSettings()
        {
            using (var wrench = new WrenchFixture())
            {
                var device = Connect(wrench);
                bool loaded = false;
                // The handler is attached after Connect, so loaded can only turn true if
                // GetSettings itself raises SettingLoaded.
                device.SettingLoaded += (sender, e) => loaded = true;

                Assert.True(device.IsConnected);
                Assert.True(device.GetSettings());
                Assert.True(loaded);
                // The expected values are the default fixture's seeded settings as read back by
                // GetSettings.
                Assert.Equal(ConstantSimpMode.SimpMode.PEAK, device.SimpMode);
                Assert.Equal(3, device.TargetOffset);
                Assert.Equal(ConstantUnit.TorqueUnit.N_M, device.SimpModeUnit);
                Assert.Equal(ConstantUnit.TorqueUnit.N_M, device.ProdModeUnit);
                Assert.Equal(ConstantETWMode.ETWMode.SIMP_MODE, device.ETWMode);
                Assert.Equal(ConstantLanguage.Language.USA, device.Language);
                Assert.True(device.FullDisplay);
                Assert.False(device.ReverseDisplay);
                Assert.Equal(80, device.Brightness);
                Assert.Equal(10, device.AutoOffTime);
                Assert.Equal(3, device.RecordMethod);
                Assert.Equal(ConstantAlertMethod.AlertMethod.MID, device.AlertMethodBeep);
                Assert.Equal(ConstantAlertMethod.AlertMethod.LOW, device.AlertMethodVibrate);
                // Disconnecting inside the using block closes the port before the fixture goes
                // away.
                device.Disconnect();
            }
        }

        [Fact]
        public void Disconnect_ClosesThePort()
        {
            using (var wrench = new WrenchFixture())
            {
                var device = Connect(wrench);
                bool disconnected = false;
                // Subscribed after Connect, so the flag shows that Disconnect raises Disconnected
                // itself.
                device.Disconnected += (sender, e) => disconnected = true;

                device.Disconnect();

                Assert.False(device.IsConnected);
                Assert.True(disconnected);
            }
        }

        [Fact]
        public void Heartbeat_QueriesTheSerialNumberAndNoticesALostLine()
        {
            using (var wrench = new WrenchFixture())
            {
                var device = Connect(wrench);
                // The event lets whichever thread raises CodeReplied signal the waiting test
                // thread.
                var heartbeat = new ManualResetEvent(false);
                // Both counters are bumped with Interlocked because the events may arrive on
                // threads other than the test's.
                int interrupts = 0, disconnects = 0;
                device.CodeReplied += (sender, e) => { if (e.CodeName == "GetSerialNumber") heartbeat.Set(); };
                device.ConnectionInterrupt += (sender, e) => Interlocked.Increment(ref interrupts);
                device.Disconnected += (sender, e) => Interlocked.Increment(ref disconnects);

                // Within one HB_INTERVAL plus a 1.5 s margin, a GetSerialNumber heartbeat must
                // arrive without any request from the test.
                Assert.True(heartbeat.WaitOne(ConstantCommon.HB_INTERVAL + 1500));
                // The line is lost after the heartbeat has restarted its timer.
                Thread.Sleep(200);
                // Disposing the fixture removes the wrench while the device still counts itself as
                // connected.
                wrench.Dispose();
                Thread.Sleep(500);

                Assert.False(device.IsConnected);
                // Exactly one interrupt is expected, so the lost line must be reported once, not
                // once per failed exchange.
                Assert.Equal(1, interrupts);
                // The heartbeat stops with the lost line instead of reporting it again.
                Thread.Sleep(ConstantCommon.HB_INTERVAL + 500);
                // A lost line is reported through ConnectionInterrupt only, and Disconnected stays
                // unraised even after another full heartbeat interval.
                Assert.Equal(0, disconnects);
            }
        }

        [Fact]
        public void WriteSettings_WritesEachChangedGroupAndSaves()
        {
            using (var wrench = new WrenchFixture())
            {
                var device = Connect(wrench);
                device.GetSettings();
                device.SimpMode = ConstantSimpMode.SimpMode.TARGET;
                device.TargetOffset = 7;
                device.SimpModeUnit = ConstantUnit.TorqueUnit.LBF_FT;
                device.ProdModeUnit = ConstantUnit.TorqueUnit.KGF_CM;
                device.ETWMode = ConstantETWMode.ETWMode.PROD_MODE;
                device.Language = ConstantLanguage.Language.CHINESE;
                device.ReverseDisplay = true;
                device.FullDisplay = false;
                device.AngleEnabled = true;
                device.PasswordEnabled = true;
                device.Brightness = 55;
                device.AutoOffTime = 30;
                device.RecordMethod = 5;
                device.AlertMethodBeep = ConstantAlertMethod.AlertMethod.HIGH;
                device.AlertMethodVibrate = ConstantAlertMethod.AlertMethod.OFF;
                // Every group flag is OR-ed into the mask, so WriteSettings must send each group.
                // A group left out would keep its old value on the wrench and fail the reads after
                // reconnecting.
                var all = SettingChangedFlag.SimpMode | SettingChangedFlag.SimpModeUnit | SettingChangedFlag.ProdModeUnit
                    | SettingChangedFlag.ModeOption | SettingChangedFlag.Language | SettingChangedFlag.DigitalSettings
                    | SettingChangedFlag.Brightness | SettingChangedFlag.AutoOffTime | SettingChangedFlag.RecordMethod
                    | SettingChangedFlag.AlertMethod;

                Assert.True(device.WriteSettings(all));
                // WaitForLine waits for the fixture to report "saved", which shows that
                // WriteSettings ends by saving.
                Assert.True(wrench.WaitForLine("saved"));
                device.Disconnect();
                // A fresh device and connection, so the values asserted below come from the wrench
                // and not from the properties set above.
                device = Connect(wrench);
                Assert.True(device.GetSettings());
                // The values are checked after Disconnect, because they remain on the device
                // object.
                device.Disconnect();

                Assert.Equal(ConstantSimpMode.SimpMode.TARGET, device.SimpMode);
                Assert.Equal(7, device.TargetOffset);
                Assert.Equal(ConstantUnit.TorqueUnit.LBF_FT, device.SimpModeUnit);
                Assert.Equal(ConstantUnit.TorqueUnit.KGF_CM, device.ProdModeUnit);
                Assert.Equal(ConstantETWMode.ETWMode.PROD_MODE, device.ETWMode);
                Assert.Equal(ConstantLanguage.Language.CHINESE, device.Language);
                Assert.True(device.ReverseDisplay);
                Assert.False(device.FullDisplay);
                Assert.True(device.AngleEnabled);
                Assert.True(device.PasswordEnabled);
                Assert.Equal(55, device.Brightness);
                Assert.Equal(30, device.AutoOffTime);
                Assert.Equal(5, device.RecordMethod);
                Assert.Equal(ConstantAlertMethod.AlertMethod.HIGH, device.AlertMethodBeep);
                Assert.Equal(ConstantAlertMethod.AlertMethod.OFF, device.AlertMethodVibrate);
            }
        }

        [Fact]
        public void SetToFactoryDefault_BringsBackTheDefaults()
        {
            using (var wrench = new WrenchFixture())
            {
                var device = Connect(wrench);
                // Brightness is moved off its default of 80 first, so reading 80 at the end can
                // only come from the reset.
                device.Brightness = 30;
                device.WriteSettings(SettingChangedFlag.Brightness);

                // Brightness is read after Disconnect with no further GetSettings call, so the
                // reset must also update the device's own properties.
                Assert.True(device.SetToFactoryDefault());
                device.Disconnect();

                Assert.Equal(80, device.Brightness);
            }
        }

        [Fact]
        public void WriteDatetime_SetsTheWrenchClock()
        {
            using (var wrench = new WrenchFixture())
            {
                var device = Connect(wrench);

                // The fixture reports the written time as a zero-padded "clock" line, which is
                // what the wait below matches.
                Assert.True(device.WriteDatetime(new DateTime(2024, 5, 6, 7, 8, 9)));
                device.Disconnect();

                Assert.True(wrench.WaitForLine("clock 2024-05-06 07:08:09"));
            }
        }

        /// <summary>
        /// A refused request reports failure, and the request after it still gets its own reply.
        /// </summary>
        [Fact]
        public void ErrorReply_FailsOnlyItsOwnSession()
        {
            using (var wrench = new WrenchFixture())
            {
                var device = Connect(wrench);

                // The fixture refuses a count of 100 with an error reply, and WritePresetCount
                // turns that reply into -1.
                Assert.Equal(-1, device.WritePresetCount(100));
                // The seeded count of 3 must come back, showing that the error reply left nothing
                // behind for this request.
                Assert.Equal(3, device.GetPresetCount());
                device.Disconnect();
            }
        }

        /// <summary>
        /// A request that gets no reply, or a reply that fails its CRC, fails alone: the request
        /// after it still gets its own reply.
        /// </summary>
        [Fact]
        public void MissingOrCorruptReply_LeavesTheNextReplyToItsOwnSession()
        {
            using (var wrench = new WrenchFixture())
            {
                var device = Connect(wrench);

                // SendCode returns false once its wait for a reply runs out.
                Assert.False(device.SendCode(new UnansweredSession()));
                // The next request must not pick up anything left over from the failed session.
                Assert.Equal(3, device.GetPresetCount());
                // ETWMessageProcess is private, so reflection feeds it a hand-built frame as if it
                // had arrived from the port with no request waiting.
                typeof(ETWDevice).GetMethod("ETWMessageProcess", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(device, new object[] { new List<byte> { 2, 4, 2, 9, 0, 0, 0 } });
                // Still 3: the injected frame must not be taken as this request's reply.
                Assert.Equal(3, device.GetPresetCount());
                device.Disconnect();
            }
        }

        /// <summary>
        /// Addressed to slave 3, which the stand-in (slave 2) never answers.
        /// </summary>
        private class UnansweredSession : ETWDMS.Entities.ETWCodeBase.ETWSession
        {
            public UnansweredSession()
            {
                AskCode = new byte[] { 3, 4, 0x07, 0x37, 0, 1 };
                ReplyLength = 7;
            }
        }

        [Fact]
        public void ConcurrentRequests_EachGetTheirOwnReply()
        {
            using (var wrench = new WrenchFixture())
            {
                var device = Connect(wrench);
                // seed-a.txt: 3 presets, 5 simple and 5 production records.
                Func<int>[] reads = { device.GetPresetCount, device.GetSimpRecordCount, device.GetProdRecordCount };
                int[] expected = { 3, 5, 5 };
                // Counts mismatched replies from all three threads, which is why it is updated
                // with Interlocked.
                int wrong = 0;
                // Each thread calls one reader 30 times, so 90 requests of three kinds interleave
                // on one port. A reply handed to the wrong session shows up as another reader's
                // count.
                var threads = new[] { 0, 1, 2 }.Select(n => new Thread(() =>
                {
                    for (int i = 0; i < 30; i++)
                    {
                        if (reads[n]() != expected[n]) Interlocked.Increment(ref wrong);
                    }
                })).ToList();
                threads.ForEach(t => t.Start());
                // The threads are joined before Disconnect, so no request is still in flight when
                // the port closes.
                threads.ForEach(t => t.Join());
                device.Disconnect();

                Assert.Equal(0, wrong);
            }
        }

        [Fact]
        public void SettingLinks_TurnToThePresetAndRecordPages()
        {
            // Built without any wrench, because the links only switch tabs.
            var viewer = new DeviceViewer();
            var setting = (SettingViewer)Field(viewer, "vwrSetting");
            var tabs = (TabControl)Field(viewer, "tabViewer");
            // OnLinkClicked is protected, so reflection raises LinkClicked with the label's first
            // link, as a real click would.
            var onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);

            // The production-mode link must turn to the preset page.
            var link = (LinkLabel)Field(setting, "btnProdMode");
            onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            Assert.Equal((int)ConstantPage.PresetPage, tabs.SelectedIndex);
            // The history-data link must turn to the record page.
            link = (LinkLabel)Field(setting, "btnHisData");
            onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            Assert.Equal((int)ConstantPage.RecordPage, tabs.SelectedIndex);
        }

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// call then throws.
        /// </summary>
        private static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }
}
