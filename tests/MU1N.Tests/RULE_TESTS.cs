// The rules under those tasks: the receive path, the reply jobs, the loopback graph.
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using graphlb;
using PROCESJOB;
using Xunit;

namespace MU1N.Tests
{
    [Collection("RIG")]
    public class RULE_TESTS
    {
        private readonly RIG rig;
        private readonly Form1 f;

        public RULE_TESTS(RIG rig)
        {
            this.rig = rig;
            f = rig.form;
        }

        /// <summary>
        /// Read on the UI thread and returned as object, so string cells and the numeric serial
        /// cell compare as they are stored.
        /// </summary>
        private object Cell(int col, int row) => rig.Ui(() => RIG.Find<DataGridView>(f, "dgv")[col, row].Value);

        // The settings text of BATCH_UCTRL.dtSet: model, UI, CH GI EI DI, PW RI ?? RT, BR PB SB,
        // MD TC TB CT RM, serial (hex), version, EC
        private const string SETTINGS = "MU-X\r\n0A0B\r\n21030405\r\n10xx1234567890123456789012\r\n96EV02\r\nCD0B0CONTX\r\n0000A1B2\r\n1.30\r\nOF";

        [Fact]
        public void RepliesSplitOverReadsAfterNoiseAreJoinedAndLaidOut()
        {
            rig.Open(rig.PortRaw);
            rig.Ui(() => { f.cmbModem.SelectedItem = "mu-4-429"; RIG.Find<Button>(f, "btnBatchClear").PerformClick(); });
            // The payload length in two uppercase hex digits, used as the LL field of the PR, DR
            // and DS frames.
            string ll = SETTINGS.Length.ToString("X2");

            // PR: its payload holds CR LF pairs; the whole frame must be parsed and the port kept
            rig.Click(f.btnReadLocal);
            // A noise line comes first and the frame is cut inside "*PR=", so the program must
            // skip the noise and join the three reads before parsing.
            rig.Answer("@PR", "noise\r\n*P", "R=" + ll + SETTINGS.Substring(0, 20), SETTINGS.Substring(20) + "\r\n");
            RIG.Until(() => (string)Cell(0, 8) == "1.30");
            Assert.True(rig.Ui(() => f.seriaL_UCTRL1.IsOpen()));
            Assert.Equal("mu-4-429", rig.Ui(() => (string)f.cmbModem.SelectedItem));    //unknown model: kept
            // Each row is mapped from a field of SETTINGS; the serial 0000A1B2 is shown as the
            // number 0xA1B2 = 41394.
            Assert.Equal(new object[] { "21", "0A0B", "03", "04", "05", "01", "00", "1234567890123456789012", 41394, "OF" },
                         new[] { 0, 1, 2, 3, 4, 17, 5, 6, 7, 18 }.Select(r => Cell(0, r)));
            Assert.Equal(new object[] { "CD", "96", "EV", "02", "0B", "0C", "ON", "TX" },
                         new[] { 9, 11, 12, 13, 14, 15, 16, 10 }.Select(r => Cell(0, r)));
            RIG.Until(() => rig.Ui(() => f.btnSend.Enabled));

            // DR and DS: the frame ends only once LL bytes have come
            rig.Click(f.btnReadOther);
            // The DR frame is cut after 30 payload characters; it must end only when LL bytes have
            // come, not at the first CR LF inside the payload.
            rig.Answer("@CK/Q", "*DR=" + ll + SETTINGS.Substring(0, 30), SETTINGS.Substring(30) + "\r\n");
            RIG.Until(() => (string)Cell(1, 8) == "1.30");
            RIG.Until(() => rig.Ui(() => f.btnSend.Enabled));
            rig.Ui(() => RIG.Find<Button>(f, "btnBatchClear").PerformClick());
            rig.Click(f.btnReadOther);
            // DS carries an RSSI byte before LL: 0x5A = 90 is logged as RSSI:-90dBm; the cut after
            // 8 characters leaves the payload's CR LF pairs in the second chunk.
            rig.Answer("@CK/Q", "\r\n*DS=5A" + ll + SETTINGS.Substring(0, 8), SETTINGS.Substring(8) + "\r\n");
            RIG.Until(() => (string)Cell(1, 8) == "1.30");
            Assert.Contains("RSSI:-90dBm", rig.Log);
            RIG.Until(() => rig.Ui(() => f.btnSend.Enabled));
        }

        [Fact]
        public void AirMonitorMarksChannelsMissingFromTheReplyInvalid()
        {
            rig.Open(rig.PortRaw);
            rig.Ui(() => f.cmbModem.SelectedItem = "mu-3-429");
            rig.Click(f.chkAir);
            // One byte per channel: 0x6E gives -110 for channel 0, 00 gives no reading for channel
            // 1, 0x50 gives -80 for channel 2; channels 3 to 39 are not in the reply.
            rig.Answer("@RC", "*RC=6E0050\r\n");
            RIG.Until(() => f.graph1.chdt[0].valid);
            rig.Click(f.chkAir);
            RIG.Until(() => rig.Ui(() => !f.chkAir.Checked && f.btnSend.Enabled), 5000);
            var c = f.graph1.chdt;
            Assert.Equal(-110, c[0].rssi);
            Assert.False(c[1].valid);                                   //"00": no reading
            Assert.Equal(-80, c[2].rssi);
            Assert.True(Enumerable.Range(3, 37).All(i => !c[i].valid && c[i].rssi == 0));
        }

        [Fact]
        public void ReplyJobsParseTheirFramesAndAMalformedOneNeverEnds()
        {
            // check accepts two hex digits followed by CR LF; 0x5A = 90 gives -90, and a reply
            // missing a digit or the CR LF fails check.
            var ra = new RA_PJ("*RA=5A\r\n");
            Assert.True(ra.check());
            ra.execute();
            Assert.Equal(-90, ra.rssi);
            Assert.Equal(PJ.ST.end, ra.st);
            Assert.False(new RA_PJ("*RA=5\r\n").check());
            Assert.False(new RA_PJ("*RA=5A").check());

            // The payload is taken by its length, CR LF inside included
            var ds = new DS_PJ("*DS=3C05AB\r\nC\r\n");
            Assert.True(ds.check());
            ds.execute();
            Assert.Equal(-60, ds.Eq_recvRssi);
            Assert.Equal("AB\r\nC", string.Concat(ds.bytes.Select(b => (char)b)));
            Assert.Equal("3C05AB\r\nC", ds.dat);
            // 05 promises five bytes but only AB comes before CR LF, so check fails and the job
            // never ends.
            Assert.False(new DR_PJ("*DR=05AB\r\n").check());
        }

        [Fact]
        public void LoopbackGraphKeepsARollingWindowAndScrollsItsXLabels()
        {
            rig.Ui(() =>
            {
                // Built on the UI thread and its handle created, so its labels and picture box
                // exist without being shown.
                var g = new GRAPHLB();
                g.CreateControl();
                var strength = (GRAPHLB.STRENGTH)typeof(GRAPHLB).GetField("strength", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(g);
                // 50 points, the i-th with RSSI -i: the window keeps 43 of them, so the first 7
                // are dropped, index 0 holds -7 and index 42 holds -49.
                for (int i = 0; i < 50; i++)
                {
                    g.pInc();
                    g.rsSet(new GRAPHLB.STRENGTH.RS(true, (short)-i));
                }
                Assert.Equal(GRAPHLB.STRENGTH.NUM, strength.Count());
                Assert.Equal(42, strength.p);
                Assert.Equal(-7, strength[0].rs.rssi);                  //the oldest 7 were dropped
                Assert.Equal(-49, strength[42].rs.rssi);

                // The first 22 labels on the picture box are the x axis labels.
                var x = RIG.Find<PictureBox>(g, "pictureBoxGraph").Controls.OfType<Label>().Take(22).ToArray();
                for (int i = 0; i < 43; i++)
                {
                    g.lblXset();
                }
                Assert.Equal("42", x[21].Text);                         //not scrolled yet
                // The 44th call scrolls the labels by one: the first now reads 1 and the last 43,
                // and reset puts the first back to 0.
                g.lblXset();
                Assert.Equal("1", x[0].Text);
                Assert.Equal("43", x[21].Text);
                g.reset();
                Assert.Equal("0", x[0].Text);
                g.Dispose();
            });
        }
    }
}
