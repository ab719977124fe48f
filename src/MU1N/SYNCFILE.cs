/*
 * Persists a two-element int array, inst, to syncFile.xml in the working directory through
 * XmlSerializer. save writes the current instance, and LOAD replaces the caller's reference with
 * the deserialized copy.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace MU1N
{
    /// <summary>
    /// 前回選択instパラメータを保存しておくためのファイル
    /// </summary>
    public class SYNCFILE
    {
        public const string fileName = "syncFile.xml";
        public int[] inst;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SYNCFILE()
        {
            // These two zeroed entries remain in effect when LOAD cannot read the file.
            this.inst = new int[2];
            this.inst[0] = 0;
            this.inst[1] = 0;
        }

        internal void save()
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SYNCFILE));
            // Passing false overwrites any existing file, and UTF8Encoding(false) writes no
            // byte-order mark.
            StreamWriter sw = new StreamWriter(fileName, false, new UTF8Encoding(false));
            xmlSerializer.Serialize(sw, this);
            sw.Close();
        }

        internal static void LOAD(ref SYNCFILE syncFile)
        {
            // Any failure, such as a missing or malformed file, is swallowed, and syncFile keeps
            // the instance the caller passed in.
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(SYNCFILE));
                using (StreamReader sr = new StreamReader(fileName, new UTF8Encoding(false)))
                {
                    syncFile = (SYNCFILE)xmlSerializer.Deserialize(sr);
                }
            }
            catch (Exception)
            {

            }
        }


    }
};
