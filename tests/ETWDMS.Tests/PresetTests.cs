using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ETWDMS.Constant;
using ETWDMS.Core;
using ETWDMS.View.Forms;
using Xunit;

namespace ETWDMS.Tests
{
    /// <summary>
    /// The Preset tab (issue 4), used from the main window against the stand-in wrench (seed-a.txt,
    /// torque range H, production unit N.m).
    /// </summary>
    public class PresetTests
    {
        [Fact]
        public void Connect_ListsThePresetsWithProgress()
        {
            using (var wrench = new WrenchFixture())
            using (var window = new MainWindow())
            {
                var progress = new List<string>();
                var box = (Control)Field(window.Viewer, "pgbProgress");
                // Runs after DeviceViewer's own handler, so the box already shows this step.
                window.PresetViewer.ProgressUpdate += (sender, e) => { if (e.Total > 0) progress.Add(box.Controls[0].Text); };

                window.Connect();

                Assert.Equal(new[] { "Loading presets... (1/3)", "Loading presets... (2/3)", "Loading presets... (3/3)" }, progress);
                Assert.False(window.Ui(() => box.Visible));
                Assert.Equal(new[] {
                    "P00 4 CW T only 45.0000 60.0000 N.m 0.0 0.0",
                    "P01 2 CW T&A both 80.0000 100.0000 N.m 30.0 90.0",
                    "P02 6 CCW T only 120.0000 150.0000 N.m 0.0 0.0" }, window.Presets());
            }
        }

        [Fact]
        public void Edit_WritesTheChangedPreset()
        {
            using (var wrench = new WrenchFixture())
            using (var window = new MainWindow())
            {
                window.Connect();
                var grid = (DataGridView)Field(window.PresetViewer, "dgvPresets");
                window.Ui(() => grid.CurrentCell = grid.Rows[1].Cells[0]);
                var frm = window.OpenPreset("btnEditPreset");
                Func<string, decimal> value = name => window.Ui(() => ((NumericUpDown)Field(frm, name)).Value);
                Action<string, decimal> set = (name, v) => window.Ui(() => ((NumericUpDown)Field(frm, name)).Value = v);

                Assert.Equal("P01", window.Ui(() => ((TextBox)Field(frm, "txtIndex")).Text));
                Assert.True(window.Ui(() => ((RadioButton)Field(frm, "rdoTorqAng")).Checked));
                Assert.Equal(new[] { 2m, 80m, 100m, 30m, 90m }, new[] { "txtScrew", "txtTorqLSL", "txtTorqUSL", "txtAngLSL", "txtAngUSL" }.Select(value));
                window.Ui(() => ((RadioButton)Field(frm, "rdoUnitLbfIn")).Checked = true);
                Assert.Equal(80 * 8.85, (double)value("txtTorqLSL"), 4);
                window.Ui(() => ((RadioButton)Field(frm, "rdoUnitNm")).Checked = true);
                // An angle LSL at the top of its range pins USL there and pulls LSL below it; checked
                // after OK, so that a failure leaves no dialog open.
                decimal[] pinned = null;
                var thrown = Record.Exception(() => { set("txtAngLSL", 65535); pinned = new[] { "txtAngLSL", "txtAngUSL" }.Select(value).ToArray(); });
                set("txtAngLSL", 30);
                set("txtAngUSL", 90);
                set("txtTorqLSL", 100);
                set("txtAngLSL", 95);
                Assert.Equal(104m, value("txtTorqUSL"));
                Assert.Equal(100m, value("txtAngUSL"));
                window.PressOK(frm);
                Assert.Null(thrown);
                Assert.Equal(new[] { 65530m, 65535m }, pinned);

                const string edited = "P01 2 CW T&A both 100.0000 104.0000 N.m 95.0 100.0";
                Assert.Equal(edited, window.Presets()[1]);
                window.Disconnect();
                window.Connect();
                Assert.Equal(edited, window.Presets()[1]);
            }
        }

        [Fact]
        public void Add_WritesTheNewPresetAfterTheLastOne()
        {
            using (var wrench = new WrenchFixture())
            using (var window = new MainWindow())
            {
                window.Connect();
                var frm = window.OpenPreset("btnAddPreset");

                Assert.Equal((decimal)ConstantTorqueRange.H.MinValue, window.Ui(() => ((NumericUpDown)Field(frm, "txtTorqLSL")).Value));
                window.PressOK(frm);
                Assert.Equal("P03", window.Ui(() => ((TextBox)Field(frm, "txtIndex")).Text));

                const string added = "P03 1 CW T only 40.0000 41.6000 N.m 0.0 5.0";
                Assert.Equal(added, window.Presets().Last());
                Assert.True(wrench.WaitForLine("preset count 4"));
                window.Disconnect();
                window.Connect();
                Assert.Equal(4, window.Presets().Length);
                Assert.Equal(added, window.Presets()[3]);
            }
        }

        private static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>
        /// The main window on a UI thread of its own, used through its controls.
        /// </summary>
        private sealed class MainWindow : IDisposable
        {
            private readonly Thread thread;
            private FrmMain form;
            private IAsyncResult click;

            public View.Components.DeviceViewer Viewer => (View.Components.DeviceViewer)Field(form, "vwrDevice");
            public View.Components.PresetViewer PresetViewer => (View.Components.PresetViewer)Field(Viewer, "vwrPreset");

            public MainWindow()
            {
                var shown = new ManualResetEvent(false);
                thread = new Thread(() =>
                {
                    form = new FrmMain();
                    form.Shown += (sender, e) => shown.Set();
                    Application.Run(form);
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                Assert.True(shown.WaitOne(10000));
            }

            public T Ui<T>(Func<T> func) => (T)form.Invoke(func);
            public void Ui(Action action) => form.Invoke(action);

            /// <summary>
            /// Waits until the device search has picked the stand-in (WrenchFixture's default),
            /// connects, answers No to the record prompt that ends the loading, and shows the
            /// Preset tab.
            /// </summary>
            public void Connect()
            {
                var combo = (ToolStripComboBox)Field(Viewer, "cboDevice");
                Until(() => Ui(() => combo.Text == "ETW-Test-0000001234"));
                Ui(() => ((ToolStripItem)Field(Viewer, "btnConnect")).PerformClick());
                Form prompt = null;
                Until(() => (prompt = OpenForms().FirstOrDefault(f => f.Text == "Infomation")) != null);
                prompt.Invoke((Action)(() => { prompt.DialogResult = DialogResult.No; prompt.Close(); }));
                Ui(() => ((TabControl)Field(Viewer, "tabViewer")).SelectedIndex = (int)ConstantPage.PresetPage);
            }

            public void Disconnect()
            {
                Ui(() => ((ToolStripItem)Field(Viewer, "btnConnect")).PerformClick());
            }

            /// <summary>
            /// Clicks the button once the panel lets it, and returns the preset dialog it opens.
            /// </summary>
            public FrmPreset OpenPreset(string button)
            {
                var item = (ToolStripItem)Field(PresetViewer, button);
                Until(() => Ui(() => PresetViewer.Enabled && item.Enabled));
                click = form.BeginInvoke((Action)(() => item.PerformClick()));
                FrmPreset frm = null;
                Until(() => (frm = OpenForms().OfType<FrmPreset>().FirstOrDefault()) != null && Ui(() => frm.Visible));
                return frm;
            }

            /// <summary>
            /// Presses OK in the dialog and waits until the click that opened it has finished.
            /// </summary>
            public void PressOK(FrmPreset frm)
            {
                Ui(() => ((Button)Field(frm, "btnOK")).PerformClick());
                form.EndInvoke(click);
            }

            /// <summary>
            /// The grid's rows as shown, one line each with the cells separated by spaces.
            /// </summary>
            public string[] Presets() => Ui(() => ((DataGridView)Field(PresetViewer, "dgvPresets")).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray());

            /// <summary>
            /// A copy of Application.OpenForms; the loading thread's prompt may change it meanwhile.
            /// </summary>
            private static Form[] OpenForms()
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    return new Form[0];
                }
            }

            private static void Until(Func<bool> condition)
            {
                for (int waited = 0; !condition(); waited += 50)
                {
                    Assert.True(waited < 20000, "timed out");
                    Thread.Sleep(50);
                }
            }

            public void Dispose()
            {
                // No device search may start now: one still running when the window closes would
                // call into it.
                ((System.Timers.Timer)Field(Viewer, "tmrDeviceChecking")).Stop();
                var device = (ETWDevice)Field(Viewer, "etwDevice");
                if (device.IsConnected) device.Disconnect();
                Ui(() => form.Close());
                thread.Join();
            }
        }
    }
}
