/*
 * Reads a ';'-separated list from only the first line of a reader, so "a;b;" gives "a", "b" and
 * "". A null reader, or one already at its end, gives an empty array.
 */
using System;
using System.IO;

namespace RenveRel.KeepBluechattin
{
    public class report
    {
        #region Methods

        public static string[] getToList(StreamReader text)
        {
            if (text != null)
            {
                string strIncompleteList = text.ReadLine();
                if (strIncompleteList != null)
                {
                    string[] arrayList = strIncompleteList.Split(';');
                    if (arrayList.Length > 0)
                        return arrayList;
                }
            }
            return new string[0];
        }
        #endregion
    }
}
