using System.Collections.Generic;

namespace MySpliteStringTool
{
    /// <summary>
    /// Splits config strings into typed collections.
    /// </summary>
    public class MySpliteStringUtil
    {
        /// <summary>
        /// "3010,100;3011,5" with ';' and ',' gives {3010:100, 3011:5}. Empty entries (such as the
        /// one after a trailing ';') are skipped; a repeated key keeps the last count.
        /// </summary>
        public static Dictionary<int, int> SpliteStringToDic_Int_Int(string itemStr, char entrySeparator, char pairSeparator)
        {
            Dictionary<int, int> dic = new Dictionary<int, int>();
            if (string.IsNullOrEmpty(itemStr))
            {
                return dic;
            }
            string[] entries = itemStr.Split(entrySeparator);
            for (int i = 0; i < entries.Length; i++)
            {
                if (string.IsNullOrEmpty(entries[i].Trim()))
                {
                    continue;
                }
                string[] pair = entries[i].Split(pairSeparator);
                dic[int.Parse(pair[0])] = int.Parse(pair[1]);
            }
            return dic;
        }
    }
}
