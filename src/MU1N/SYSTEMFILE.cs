/*
 * Stores per-resource system settings as XML in systemFile0.xml or systemFile1.xml through
 * XmlSerializer. The resourceNo constructor fills defaults and chooses the file, save writes every
 * public field, and LOAD replaces the caller's instance when its file can be read.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace MU1N
{
    public class SYSTEMFILE
    {
        /// <summary>
        /// This field is public, so it is serialized as well, and LOAD restores it from the file.
        /// </summary>
        public string fileName;
        public string GI;
        public string CH;
        public string EI;
        public string DI;
        public string screenMode;
        public string modem_key;
        public string route;
        public string routeEI;
        public string routeDI;
        public int LBInterval;
        public int LBCnt;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SYSTEMFILE()
        {
        }

        /// <summary>
        /// resourceNo 0 selects systemFile0.xml; any other value, including a negative one, selects
        /// systemFile1.xml.
        /// </summary>
        internal SYSTEMFILE(int resourceNo)
        {
            if (resourceNo == 0)
            {
                fileName = "systemFile0.xml";
            }
            else
            {
                fileName = "systemFile1.xml";
            }

            CH = "07";      //GraphをOFFする場合に使用するch、ターゲットモデム力率が下がるため
            GI = "00";
            EI = "01";
            DI = "02";
            screenMode = "Text";
            modem_key = "mu-3-429";
            // route starts as twenty '0' characters, while routeEI and routeDI are left null.
            route = new string('0', 20);
            LBInterval = 1000;
            LBCnt = 100;
        }


        internal void save()
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SYSTEMFILE));
            StreamWriter sw = new StreamWriter(fileName, false, new UTF8Encoding(false));
            xmlSerializer.Serialize(sw, this);
            sw.Close();
        }

        /// <summary>
        /// Uses the same resourceNo to file name mapping as the constructor; keep both in step.
        /// </summary>
        internal static void LOAD(int resourceNo, ref SYSTEMFILE systemFile)
        {
            // On any exception systemFile is left as passed in, so an instance built by
            // SYSTEMFILE(resourceNo) keeps its defaults when the file is missing or unreadable.
            try
            {
                string fileName;
                if (resourceNo == 0)
                {
                    fileName = "systemFile0.xml";
                }
                else
                {
                    fileName = "systemFile1.xml";
                }

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(SYSTEMFILE));
                using (StreamReader sr = new StreamReader(fileName, new UTF8Encoding(false)))
                {
                    // Fields absent from the XML do not receive the resourceNo defaults, because
                    // deserialization does not go through SYSTEMFILE(int).
                    systemFile = (SYSTEMFILE)xmlSerializer.Deserialize(sr);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only CH is reset to its constructor value; the change reaches the file only after save
        /// is called.
        /// </summary>
        internal void CH_init()
        {
            this.CH = "07";               //モデム間の通信用チャンネルでノイズが多いので使用しない

        }
    };
}
