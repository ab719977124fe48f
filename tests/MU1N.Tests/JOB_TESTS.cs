// Each of the program's tasks, run through the main window as its user runs it.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using graph;
using ITEMS;
using MU1N;
using MU1N.Properties;
using PROCESJOB;
using Xunit;

namespace MU1N.Tests
{
    /// <summary>
    /// The "RIG" collection gives this class and RULE_TESTS one shared RIG, and parallel runs are
    /// turned off, so tests run one at a time against the same window, ports and MODEM_STUB
    /// process; whatever a test leaves behind (selected modem, open port, grid contents, check
    /// boxes) is where the next one starts.
    /// </summary>
    [Collection("RIG")]
    public class JOB_TESTS
    {
        private readonly RIG rig;
        /// <summary>
        /// The rig's single main window, owned by the rig's UI thread; every read or change of its
        /// controls goes through rig.Ui, and each test opens the port it needs itself.
        /// </summary>
        private readonly Form1 f;

        public JOB_TESTS(RIG rig)
        {
            this.rig = rig;
            f = rig.form;
        }

        /// <summary>
        /// Looked up by name on every use; RIG.Find searches nested controls and takes the first
        /// match.
        /// </summary>
        private DataGridView Grid => RIG.Find<DataGridView>(f, "dgv");

        private T C<T>(string name) where T : Control => RIG.Find<T>(f, name);

        /// <summary>
        /// Column 0, row -1 is a header cell, clicked once with the left button at (5, 5); passed
        /// to RIG.Raise as OnColumnHeaderMouseClick on both the main grid and the binary dialog's
        /// grid.
        /// </summary>
        private static readonly DataGridViewCellMouseEventArgs HEADER_CLICK = new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

        [Fact]
        public void MainWindowStartsWithItsPartsAndSwitchesTheGraph()
        {
            // The title carries the resource number 0 that the rig passed to new Form1(0).
            Assert.Contains("0", rig.Ui(() => f.Text));
            // modemItem is the very MODEM.TYPES entry for the key stored in the settings, not a
            // copy.
            Assert.Same(MODEM.TYPES[Form1.systemFile.modem_key], f.modemItem);
            // The port is closed only if a previous test left it open, so the button states below
            // hold in any order of tests.
            rig.Ui(() => { if (f.btnClose.Enabled) f.btnClose.PerformClick(); });
            Assert.True(rig.Ui(() => f.btnOpen.Enabled && f.cmbPort.Enabled && !f.btnClose.Enabled && !f.btnSend.Enabled && !f.chkAir.Enabled));

            // Choosing a model in the combo box replaces modemItem (127 channels for mu-4-434) and
            // the control in the graph's top-left TblPanel cell; choosing mu-3-429 swaps it back.
            rig.Ui(() => f.cmbModem.SelectedItem = "mu-4-434");
            Assert.Equal(127, f.modemItem.chNum);
            Assert.IsType<PICTURE434_UCTRL>(rig.Ui(() => RIG.Find<TableLayoutPanel>(f.graph1, "TblPanel").GetControlFromPosition(0, 0)));
            rig.Ui(() => f.cmbModem.SelectedItem = "mu-3-429");
            Assert.IsType<PICTURE_UCTRL>(rig.Ui(() => RIG.Find<TableLayoutPanel>(f.graph1, "TblPanel").GetControlFromPosition(0, 0)));
        }

        [Fact]
        public void PortOpensAndClosesAndAMissingPortShowsTheError()
        {
            // rig.Open closes any open port first and asserts the buttons flipped, so only the
            // send button needs checking here.
            rig.Open(rig.PortModem);
            Assert.True(rig.Ui(() => f.seriaL_UCTRL1.IsOpen() && f.btnSend.Enabled));
            rig.Ui(() => f.btnClose.PerformClick());
            Assert.True(rig.Ui(() => !f.seriaL_UCTRL1.IsOpen() && f.btnOpen.Enabled && !f.btnSend.Enabled));

            // A path in the rig's folder with no pty behind it makes the open fail.
            rig.Ui(() => f.cmbPort.Text = rig.dir + "/ttyNONE");
            // Clicked through rig.Click, which does not wait, because the failure opens a modal
            // ERR_FORM_SIMPLE that would otherwise block the test thread; the dialog is then found
            // and closed, and the failure is logged as ErrNo:100.
            rig.Click(f.btnOpen);
            rig.Ui(() => rig.Dialog<ERR_FORM_SIMPLE>().Close());
            Assert.Contains("ErrNo:100(EXCEPTION_ERR)", RIG.ErrLog());
            Assert.True(rig.Ui(() => f.btnOpen.Enabled && !f.btnClose.Enabled));
        }

        [Fact]
        public void TypedCommandIsSentAndItsReplyParsedInTextAndHex()
        {
            rig.Open(rig.PortModem);
            // Text mode sends the typed command as text; the job runs on, and the test polls until
            // the current job is a UI_PJ in the end state.
            rig.Ui(() => { C<RadioButton>("rbText").Checked = true; C<TextBox>("txtCmd").Text = "@UI"; f.btnSend.PerformClick(); });
            RIG.Until(() => f.seriaL_UCTRL1.getPJ() is UI_PJ pj && pj.st == PJ.ST.end);
            // The reply *UI=0000 leaves the payload after '=' in the job's dat.
            Assert.Equal("0000", f.seriaL_UCTRL1.getPJ().dat);
            Assert.Contains("@UI\r\n*UI=0000", rig.Log);

            // In hex mode the log shows the reply as comma-separated hex bytes, and the mode is
            // stored in the settings as "Hex".
            rig.Ui(() => { C<RadioButton>("rbHex").Checked = true; C<TextBox>("txtCmd").Text = "@MD"; f.btnSend.PerformClick(); });
            RIG.Until(() => rig.Log.Contains("2A,4D,44,3D,43,44,0D,0A,"));        // *MD=CD
            Assert.Equal("Hex", Form1.systemFile.screenMode);
            // Back to text mode, so later tests that search the log find plain text.
            rig.Ui(() => C<RadioButton>("rbText").Checked = true);

            // An unknown command is answered with *ER=01, which lands in err.log as
            // ErrNo:1(UNDEFINED).
            rig.Ui(() => { C<TextBox>("txtCmd").Text = "@ZZ"; f.btnSend.PerformClick(); });
            RIG.Until(() => RIG.ErrLog().Contains("ErrNo:1(UNDEFINED),ErrMess:*ER=01"));
        }

        [Fact]
        public void SettingsAreWrittenAndTheChannelShown()
        {
            rig.Open(rig.PortModem);
            // One click of btnWrite sends both @CH and @RT; MODEM_STUB prints each received line
            // after "R: " with CR and LF as <0D><0A>, the channel label is updated and the channel
            // is stored in the settings.
            rig.Ui(() => { C<TextBox>("txtCH").Text = "0C"; C<TextBox>("txtRoute").Text = "0102"; f.btnWrite.PerformClick(); });
            Assert.Equal("0C", rig.Ui(() => f.lblCH.Text));
            Assert.Contains("R: @CH0C<0D><0A>", rig.ModemOut);
            Assert.Contains("R: @RT0102<0D><0A>", rig.ModemOut);
            Assert.Equal("0C", Form1.systemFile.CH);
            // A second write sets channel 07 and a route of twenty zeros; nothing is checked after
            // it.
            rig.Ui(() => { C<TextBox>("txtCH").Text = "07"; C<TextBox>("txtRoute").Text = new string('0', 20); f.btnWrite.PerformClick(); });
        }

        [Fact]
        public void BatchReadFillsBothColumnsAndAFailedReadClearsItsColumn()
        {
            rig.Open(rig.PortModem);
            // Choosing mu-4-434 first lets the read show that the model text in the reply selects
            // mu-3-429; clearing the grid makes every value below come from these reads.
            rig.Ui(() => { f.cmbModem.SelectedItem = "mu-4-434"; C<Button>("btnBatchClear").PerformClick(); });
            // Column 0 holds this modem's values and column 1 the other station's; row 8 is the
            // version.
            rig.Click(f.btnReadLocal);
            RIG.Until(() => rig.Ui(() => (string)Grid[0, 8].Value) == "1.20");
            Assert.Equal("mu-3-429", rig.Ui(() => (string)f.cmbModem.SelectedItem));     //from "MU-3-429MHz"
            rig.Ui(() => RIG.Raise(Grid, "OnColumnHeaderMouseClick", HEADER_CLICK));       //rows stay beside their labels
            Assert.Equal("01", rig.Ui(() => Grid[0, 3].Value));

            rig.Click(f.btnReadOther);
            RIG.Until(() => rig.Ui(() => (string)Grid[1, 8].Value) == "1.10");
            Assert.Equal("02", rig.Ui(() => Grid[1, 3].Value));                          //the other station's EI
            // The send button comes back only when the read job is over, so the next step starts
            // on an idle port.
            RIG.Until(() => rig.Ui(() => f.btnSend.Enabled));

            // On the raw port nothing answers unless a test calls rig.Answer, so this read fails:
            // it empties column 0 alone and column 1 keeps 1.10.
            rig.Open(rig.PortRaw);                                                         //nobody answers here
            rig.Click(f.btnReadLocal);
            RIG.Until(() => rig.Ui(() => (string)Grid[0, 8].Value) == "");
            Assert.Equal("1.10", rig.Ui(() => Grid[1, 8].Value));
            RIG.Until(() => rig.Ui(() => f.btnSend.Enabled));
        }

        [Fact]
        public void AirMonitorFillsEveryChannelOfThisModemAndOfTheOtherStation()
        {
            rig.Open(rig.PortModem);
            rig.Ui(() => f.cmbModem.SelectedItem = "mu-3-429");
            // Both monitors run the same sequence; rig.Click raises OnClick, which toggles the
            // check box before its handler runs.
            foreach (var chk in new[] { f.chkAir, f.chkAirOther })
            {
                rig.Click(chk);
                RIG.Until(() => rig.Ui(() => chk.Checked));
                // The graph holds a reading with a peak for each of the 40 channels that this
                // check expects from mu-3-429.
                RIG.Until(() => f.graph1.chdt != null && Enumerable.Range(0, 40).All(i => f.graph1.chdt[i].peak != null));
                // While a monitor runs only its own check box and Close stay enabled; Send and the
                // loopback box are locked.
                Assert.Equal("True True True False False", rig.Ui(() => string.Join(" ", chk.Enabled, chk.Checked, f.btnClose.Enabled, f.btnSend.Enabled, f.chkLoop.Enabled)));
                rig.Click(chk);
                // Unchecking ends the run and enables Send and the air check box again.
                RIG.Until(() => rig.Ui(() => !chk.Checked && f.btnSend.Enabled && f.chkAir.Enabled));
            }
            // The other station's list has a value for every channel.
            Assert.True(Enumerable.Range(0, 40).All(i => f.graph1.chdt[i].valid && f.graph1.chdt[i].rssi < 0));
        }

        [Fact]
        public void LoopbackRunsItsRoundsSavesThemAndRestoresSI()
        {
            rig.Open(rig.PortModem);
            // SI is set off by hand before the run, so the @SIOF checked at the end can only come
            // from the loopback putting it back.
            Assert.True(rig.Ui(() => f.seriaL_UCTRL1.cmdComm("@SIOF")));
            // Removing the file makes the line count below count this run's rows alone.
            File.Delete("LOOPBACK.csv");
            // Three rounds, 300 apart, well within the 15000 ms wait below.
            rig.Ui(() => { C<NumericUpDown>("numInterval").Value = 300; C<NumericUpDown>("numCnt").Value = 3; });
            rig.Click(f.chkLoop);
            RIG.Until(() => rig.Ui(() => f.chkLoop.Checked));
            RIG.Until(() => rig.Ui(() => !f.chkLoop.Checked && f.btnSend.Enabled), 15000);

            // One header line plus one row per round.
            Assert.Equal(3, File.ReadAllLines("LOOPBACK.csv").Length - 1);
            Assert.Equal("3", rig.Ui(() => RIG.Find<Label>(f.loopback1, "lblCnt").Text));
            Assert.Equal(3, Form1.systemFile.LBCnt);
            var o = rig.ModemOut;
            // Only the text after the last "R: @RA" is searched, so the match is the @SIOF sent
            // after the rounds, not the one sent above.
            Assert.Contains("R: @SIOF<0D><0A>", o.Substring(o.LastIndexOf("R: @RA")));
            Assert.True(PROCESJOB.RA_PJ.MESSAGE_Flg);
        }

        [Fact]
        public void BinaryFormSendsTheBytesWithCrLfAndKeepsThem()
        {
            rig.Open(rig.PortModem);
            var dt = new byte[255];
            dt[0] = 0x41;
            dt[1] = 0x01;
            dt[3] = 0x43;                                               //after the first empty cell: not sent
            // The private byte array is set by reflection before the dialog opens, so the dialog
            // starts from these bytes.
            typeof(Form1).GetField("binaryDt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, dt);
            // rig.Click does not wait, because BINARY_FORM is modal; rig.Dialog then finds it.
            rig.Click(f.btnBinary);
            var bf = rig.Dialog<BINARY_FORM>();
            var g = RIG.Find<DataGridView>(bf, "dgv");
            rig.Ui(() => { RIG.Raise(g, "OnColumnHeaderMouseClick", HEADER_CLICK); RIG.Find<Button>(bf, "btn_Trans").PerformClick(); });
            // 0x41 prints as A and 0x01 as <01>, then CR LF; the byte at index 3 is left out
            // because index 2 is empty.
            RIG.Until(() => rig.ModemOut.Contains("R: A<01><0D><0A>\n"));

            // A character above 255, or text that is not hex, leaves both cells empty
            foreach (var (col, row, text) in new[] { (4, 0, "あ"), (5, 1, "zz") })
            {
                // Row 0 takes a character and row 1 its hex text; each bad entry is checked on
                // both rows of its column.
                rig.Ui(() =>
                {
                    g.CurrentCell = g[col, row];
                    g.BeginEdit(false);
                    g.EditingControl.Text = text;
                    // Raising OnLeave on the editing control runs the check on the typed text, as
                    // the user leaving the cell does.
                    RIG.Raise(g.EditingControl, "OnLeave", EventArgs.Empty);
                    Assert.True((string)g[col, 1].Value == "" && g[col, 0].Value == null);
                    // The edit is cancelled so the bad text is not committed to the cell.
                    g.CancelEdit();
                });
            }

            // Filling the empty cell with 7E joins the bytes, and closing the dialog writes the
            // cells back into binaryDt, so 0x43 at index 3 is kept.
            rig.Ui(() => { g[2, 1].Value = "7E"; RIG.Find<Button>(bf, "btn_close").PerformClick(); });
            var kept = (byte[])RIG.Field(f, "binaryDt");
            Assert.Equal(new byte[] { 0x41, 0x01, 0x7E, 0x43 }, kept.Take(4));
        }

        [Fact]
        public void SettingsFilesAreSavedAndLoadedPerResource()
        {
            // Resource 1's settings file is written before its window is built, so the window must
            // load CH 1F and the mu-3-1216 model.
            var s1 = new SYSTEMFILE(1) { CH = "1F", modem_key = "mu-3-1216" };
            s1.save();
            // A new Form1 replaces the static Form1.I and Form1.systemFile; both are kept here and
            // put back in finally, so later tests see resource 0 again.
            var form0 = f;
            var file0 = Form1.systemFile;
            try
            {
                rig.Ui(() =>
                {
                    var f1 = new Form1(1);
                    f1.Show();
                    Assert.Equal("1F", RIG.Find<TextBox>(f1, "txtCH").Text);
                    // 19 channels belong to the mu-3-1216 model loaded from the file.
                    Assert.Equal(19, f1.modemItem.chNum);
                    Assert.Contains("1", f1.Text);
                    // Changing the model and closing the window stores mu-4-429 in resource 1's
                    // file, which LOAD reads back below with CH unchanged.
                    f1.cmbModem.SelectedItem = "mu-4-429";
                    f1.Close();
                });
            }
            finally
            {
                Form1.I = form0;
                Form1.systemFile = file0;
            }
            var back = new SYSTEMFILE();
            SYSTEMFILE.LOAD(1, ref back);
            Assert.Equal("mu-4-429", back.modem_key);
            Assert.Equal("1F", back.CH);
            // The file is written in the current directory, which the rig set to its own folder.
            Assert.True(File.Exists("serialParaFile.xml"));

            var sync = new SYNCFILE();
            sync.inst[1] = 1;
            sync.save();
            var syncBack = new SYNCFILE();
            SYNCFILE.LOAD(ref syncBack);
            // The loaded array equals { 0, 1 }: two entries, the one set here read back.
            Assert.Equal(new[] { 0, 1 }, syncBack.inst);

            var para = new SERIAL_PARA_FILE { Baudrate = "9600", Parity = "Even" };
            para.save();
            var paraBack = new SERIAL_PARA_FILE();
            // Baudrate is blanked first, so the 9600 below can only come from the file.
            paraBack.Baudrate = "";
            SERIAL_PARA_FILE.LOAD(ref paraBack);
            Assert.Equal("9600", paraBack.Baudrate);
            Assert.Equal("Even", paraBack.Parity);
            // FlowControl was never set here, yet it comes back as RequestToSend.
            Assert.Equal("RequestToSend", paraBack.FlowControl);
            // Removes the serial settings file this test wrote.
            File.Delete(SERIAL_PARA_FILE.fileName);
        }

        [Fact]
        public void ErrorIsLoggedAndItsDialogChosenByDebugMode()
        {
            // An error logged at ERROR level is written to err.log with its number and name, here
            // 99 for ERRORRECEIVED.
            new SERIAL_ERR(SERIAL_ERR.NO.ERRORRECEIVED, "overrun").LogErr(LOG4.MESS_LEVEL.ERROR);
            Assert.Contains("ErrNo:99(ERRORRECEIVED),ErrMess:overrun", RIG.ErrLog());

            var err = new OTHER_ERR(OTHER_ERR.NO.T3TIMEOUT, "t3", new TimeoutException("late"));
            try
            {
                // With DEBUG_MODE on, ErrFormShow opens the full ERR_FORM, whose text names the
                // error; with it off, ERR_FORM_SIMPLE shows only the inner exception's message,
                // late.
                Settings.Default.DEBUG_MODE = true;
                // BeginInvoke does not wait for the modal dialog, so the test can find it and
                // close it.
                f.BeginInvoke((Action)(() => err.ErrFormShow(f)));
                var full = rig.Dialog<ERR_FORM>();
                Assert.Contains("T3TIMEOUT", rig.Ui(() => RIG.Find<TextBox>(full, "tbMess").Text));
                rig.Ui(() => full.Close());
            }
            finally
            {
                // Reset in finally so a failed check cannot leave later errors showing the full
                // dialog.
                Settings.Default.DEBUG_MODE = false;
            }
            f.BeginInvoke((Action)(() => err.ErrFormShow(f)));
            var simple = rig.Dialog<ERR_FORM_SIMPLE>();
            Assert.Equal("late", rig.Ui(() => RIG.Find<Label>(simple, "lblMess").Text));
            rig.Ui(() => simple.Close());
        }

        [Fact]
        public void ResponseRecordInitAndCloneShareData()
        {
            var r = new R_ITEM("@CH", ITEM.JUDG.OK, ITEM.ST.END, new ITEMS.ERR(ITEMS.ERR.NO.TIMEUP)) { Data = new byte[] { 1, 2 } };
            // Clone shares the Data array and the Err object with the original: a change through
            // the copy shows in r.
            var c = (R_ITEM)r.Clone();
            c.Data[0] = 9;
            Assert.Equal(9, r.Data[0]);
            Assert.Same(r.Err, c.Err);
            // BCC directly follows TIMEUP in the error numbers.
            Assert.Equal(ITEMS.ERR.NO.TIMEUP + 1, ITEMS.ERR.NO.BCC);

            // Init gives r a new empty Data array rather than clearing the shared one, so the copy
            // still holds two bytes.
            r.Init();
            Assert.True(r.St == ITEM.ST.NULL && r.Judg == ITEM.JUDG.NULL && r.Err == null && r.Data.Length == 0 && r.cmdName == "");
            Assert.Equal(2, c.Data.Length);
        }
    }
}
