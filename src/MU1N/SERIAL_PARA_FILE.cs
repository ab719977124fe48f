/*
 * Keeps the serial port settings as strings and stores them as XML in serialParaFile.xml in the
 * current directory. LOAD replaces the caller's object with the file's contents when reading
 * succeeds.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace MU1N
{
    /// <summary>
    /// シリアル通信パラメータを保存しておくためのファイル
    /// </summary>
    public class SERIAL_PARA_FILE
    {
        public const string fileName = "serialParaFile.xml";
        public string Baudrate;
        public string DataBits;
        public string StopBits;
        public string FlowControl;
        public string Parity;

        /// <summary>
        /// コンストラクタ (SERIAL_UCTRL の初期値と同じ)
        /// </summary>
        internal SERIAL_PARA_FILE()
        {
            // These defaults stay in place for any element the XML file lacks, because
            // XmlSerializer builds the object through the parameterless constructor before it
            // fills the fields.
            Baudrate        = "19200";
            DataBits        = "8";
            StopBits        = "One";
            FlowControl     = "RequestToSend";
            Parity          = "None";
        }

        internal void save()
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SERIAL_PARA_FILE));
            // append false overwrites the whole file each time.
            StreamWriter sw = new StreamWriter(fileName, false, new UTF8Encoding(false));
            xmlSerializer.Serialize(sw, this);
            sw.Close();
        }

        /// <summary>
        /// 読込に失敗した場合は初期値のまま
        /// </summary>
        internal static void LOAD(ref SERIAL_PARA_FILE serialParaFile)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(SERIAL_PARA_FILE));
                using (StreamReader sr = new StreamReader(fileName, new UTF8Encoding(false)))
                {
                    // The result is assigned only after Deserialize returns, so a missing file or
                    // malformed XML leaves the object the caller passed in untouched.
                    serialParaFile = (SERIAL_PARA_FILE)xmlSerializer.Deserialize(sr);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
