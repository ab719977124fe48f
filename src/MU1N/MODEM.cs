/*
 * Holds a fixed table of modem types by lowercase key, each giving a display type name, a channel
 * range and count, and a graph type number; GET_TYPE_NAME maps a display name back to its key.
 */
using System.Collections.Generic;

namespace MU1N
{
    public class MODEM
    {
        /// <summary>
        /// Scans every entry of TYPES and returns the key whose modem_type exactly equals typename,
        /// so "MU-4-434MHz" gives "mu-4-434"; an unmatched name returns an empty string.
        /// </summary>
        public static string GET_TYPE_NAME(string typename)
        {
            string modem_key = "";
            foreach (string key in TYPES.Keys)
            {
                MODEM.ITEM item;
                TYPES.TryGetValue(key, out item);
                if (typename == item.modem_type)
                {
                    modem_key = key;
                }
            }
            return modem_key;
        }

        public class ITEM
        {
            public string modem_type { get; set; }
            public byte chLow { get; set; }
            public byte chHi { get; set; }
            public byte chNum { get; set; }
            public byte graphTypeNo { get; set; }
        }

        /// <summary>
        /// In each entry chNum equals chHi - chLow + 1, e.g. 46 - 7 + 1 = 40; only mu-4-434 uses
        /// graphTypeNo 1.
        /// </summary>
        public static Dictionary<string, ITEM> TYPES = new Dictionary<string, ITEM>
        {
            { "mu-3-429", new ITEM{ modem_type = "MU-3-429MHz" , chLow = 7 , chHi = 46 , chNum = 40, graphTypeNo = 0 }},
            { "mu-3-1216", new ITEM{ modem_type = "MU-3-1216MHz" , chLow = 2 , chHi = 20 , chNum = 19, graphTypeNo = 0 }},
            { "mu-4-429", new ITEM{ modem_type = "MU-4-429MHz" , chLow = 7 , chHi = 46 , chNum = 40, graphTypeNo = 0 }},
            { "mu-4-434", new ITEM{ modem_type = "MU-4-434MHz" , chLow = 1 , chHi = 127 , chNum = 127, graphTypeNo = 1 }}
        };

    }
};
