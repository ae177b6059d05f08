/*
 * Returns every start index at which _word occurs in _str; if there is none, it shows a modal
 * message and returns the empty list.
 */
using System;
using System.Collections.Generic;

namespace ARM
{
    class Find
    {
        public static List<int> FindString(string _str, string _word)
        {
            List<int> ind = new List<int>();
            int Index = -1;
            while (true)
            {
                try
                {
                    // The search restarts one past the last hit, so overlapping matches count:
                    // "aa" in "aaa" gives 0 and 1. A null argument, or a start index past the end
                    // when _word is empty, throws, and the catch ends the loop.
                    Index = _str.IndexOf(_word, Index + 1);
                }
                catch
                {
                    Index = -1;
                }
                if (Index >= 0)
                {
                    ind.Add(Index);
                }
                else
                {
                    break;
                }
            }
            if (ind.Count <= 0)
            {
                using (FormMess f = new FormMess("موردی یافت نشد", "پیام", false))
                {
                    f.ShowDialog();
                }
            }
            return ind;
        }
    }
}
