/*
 * Turns modem reply strings into job objects built on PJ. Each class adds its own format check
 * and, in execute, parses dat into public fields before calling the base execute. Value-only
 * replies need nothing beyond the base class. The RSSI and received-data replies read hex fields
 * and a payload that follows a fixed header.
 */
using System;

namespace PROCESJOB
{
    //************************************************************************
    //値のみの応答 (*XX=value)
    //************************************************************************
    public class CH_PJ : PJ { public CH_PJ(string s) : base(s) { } }
    public class GI_PJ : PJ { public GI_PJ(string s) : base(s) { } }
    public class EI_PJ : PJ { public EI_PJ(string s) : base(s) { } }
    public class DI_PJ : PJ { public DI_PJ(string s) : base(s) { } }
    public class UI_PJ : PJ { public UI_PJ(string s) : base(s) { } }
    public class RT_PJ : PJ { public RT_PJ(string s) : base(s) { } }
    public class RM_PJ : PJ { public RM_PJ(string s) : base(s) { } }
    public class SI_PJ : PJ { public SI_PJ(string s) : base(s) { } }   //dat: "ON" / "OF"
    public class MD_PJ : PJ { public MD_PJ(string s) : base(s) { } }
    public class CR_PJ : PJ { public CR_PJ(string s) : base(s) { } }

    //************************************************************************
    //RSSI (*RA=hh)
    //************************************************************************
    public class RA_PJ : PJ
    {
        /// <summary>
        /// Static, so one switch covers every RA_PJ instance. It only silences the log line; rssi
        /// is still parsed.
        /// </summary>
        public static bool MESSAGE_Flg = true;          //ログ表示 (ループバック中は OFF)
        public Int16 rssi;

        public RA_PJ(string s) : base(s)
        {
        }

        public override bool check()
        {
            // After the base check, accepts exactly two hex digits.
            return base.check() && dat.Length == 2 && IsHex(dat);
        }

        public override void execute()
        {
            rssi = MinusHex(dat);
            if (MESSAGE_Flg)
            {
                TextBoxAdd("RSSI:" + rssi + "dBm\r\n");
            }
            base.execute();
        }
    }

    //************************************************************************
    //全チャンネルRSSI (*RC=hhhh...)
    //************************************************************************
    public class RC_PJ : PJ
    {
        /// <summary>
        /// 1チャンネルのRSSI ("00" は測定値なし → valid = false)
        /// </summary>
        public class RSSI
        {
            public Int16 val;
            public bool valid;
        }

        /// <summary>
        /// Starts empty, so execute fills nothing until parameterSet gives the channel count.
        /// </summary>
        public RSSI[] rssi = new RSSI[0];

        public RC_PJ(string s) : base(s)
        {
        }

        /// <summary>
        /// チャンネル数設定
        /// </summary>
        public override void parameterSet(int chNum)
        {
            // Each call replaces the array with chNum null slots, dropping earlier results.
            rssi = new RSSI[chNum];
        }

        public override bool check()
        {
            return base.check() && dat.Length % 2 == 0 && IsHex(dat);
        }

        public override void execute()
        {
            // Channels missing from the reply stay null; pairs beyond chNum are ignored.
            for (int i = 0; i < rssi.Length && i * 2 + 2 <= dat.Length; i++)
            {
                // Example with chNum 3 and dat "A0B2": the pairs "A0" and "B2" fill slots 0 and 1.
                // Slot 2 stays null because a third pair would need six characters.
                var v = MinusHex(dat.Substring(i * 2, 2));
                // A parsed value of 0 marks the channel as having no measurement.
                rssi[i] = new RSSI { val = v, valid = v != 0 };
            }
            base.execute();
        }
    }

    //************************************************************************
    //受信データ (*DR=LL + data)
    //************************************************************************
    public class DR_PJ : PJ
    {
        /// <summary>
        /// Length of the fixed header before the payload. check and execute both pass it, so they
        /// agree on where the data starts.
        /// </summary>
        private const int HEAD = 6;                     //"*DR=LL" / "*PR=LL"
        public byte[] bytes;

        public DR_PJ(string s) : base(s)
        {
        }

        public override bool check()
        {
            return base.check() && LenCheck(HEAD);
        }

        public override void execute()
        {
            bytes = Payload(HEAD);
            base.execute();
        }
    }

    //************************************************************************
    //RSSI付き受信データ (*DS=RRLL + data)
    //************************************************************************
    public class DS_PJ : PJ
    {
        /// <summary>
        /// Two more characters than DR, for the RSSI field RR that comes before LL.
        /// </summary>
        private const int HEAD = 8;                     //"*DS=RRLL"
        public Int16 Eq_recvRssi;
        public byte[] bytes;

        public DS_PJ(string s) : base(s)
        {
        }

        public override bool check()
        {
            // Here only the first two characters of dat, the RSSI, must be hex.
            return base.check() && LenCheck(HEAD) && IsHex(dat.Substring(0, 2));
        }

        public override void execute()
        {
            Eq_recvRssi = MinusHex(dat.Substring(0, 2));
            bytes       = Payload(HEAD);
            // Unlike in RA_PJ, this log line has no switch and is written for every DS reply.
            TextBoxAdd("RSSI:" + Eq_recvRssi + "dBm\r\n");
            base.execute();
        }
    }

    //************************************************************************
    //設定一括読出し (*PR=LL + data): DR と同じ形
    //************************************************************************
    public class PR_PJ : DR_PJ
    {
        // The receive path appends one more CR LF to PR frames, so only the length counts.
        public PR_PJ(string s) : base(s)
        {
        }
    }
}
