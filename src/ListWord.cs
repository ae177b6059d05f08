using System.IO;
using System.Windows.Forms;
using System.Text;

namespace ARM
{
    /// <summary>
    /// Keeps up to CountList recent search words in a file, newest first, each entry followed by "
    /// ,", e.g. "beta ,alpha ,".
    /// </summary>
    internal class ListWord
    {
        private readonly string AddresFileList;
        private const int CountList = 20;

        public ListWord()
        {
            AddresFileList = string.Format("{0}\\Data01\\Data03.Dat", Application.StartupPath);
        }

        public ListBox AddToList(string _word)
        {
            string Str1 = "";
            try
            {
                if (File.Exists(AddresFileList))
                {
                    Str1 = File.ReadAllText(AddresFileList);
                }
                // Removing any earlier copy before prepending moves a repeated word to the front
                // instead of storing it twice. An entry starts the text or follows a ",", so a
                // leading "," lets only whole entries match.
                Str1 = ("," + Str1).Replace("," + _word + " ,", ",").Substring(1);
                Str1 = string.Format("{0} ,{1}", _word, Str1);
                int Jay = 0;
                int Jay1 = 0;
                // Stops at the CountList-th separator. With 25 stored words plus the new one, Jay
                // lands on the 20th " ," and the older entries are cut off.
                while (Jay1 < CountList)
                {
                    int iay = Str1.IndexOf(" ,", Jay + 1);
                    if (iay >= 0)
                    {
                        Jay = iay;
                        Jay1++;
                    }
                    else break;
                }
                Str1 = Str1.Substring(0, Jay + 2);

                File.WriteAllText(AddresFileList, Str1, Encoding.UTF8);

            }
            catch
            {
                //ignored
            }
            // Errors are swallowed, so the returned list is whatever the file holds, updated or
            // not.
            return ReadFileList();
        }

        public ListBox AddToList(string _word1, string _word2)
        {
            string Str1 = "";
            try
            {
                if (File.Exists(AddresFileList))
                {
                    Str1 = File.ReadAllText(AddresFileList);
                }
                Str1 = ("," + Str1).Replace("," + _word1 + " ,", ",").Substring(1);
                Str1 = ("," + Str1).Replace("," + _word2 + " ,", ",").Substring(1);


                Str1 = string.Format("{0} ,{1}", _word1, Str1);
                // word2 is prepended after word1, so it ends up first. Equal words are stored
                // once.
                if (_word1 != _word2)
                    Str1 = string.Format("{0} ,{1}", _word2, Str1);
                int Jay = 0;
                int Jay1 = 0;
                while (Jay1 < CountList)
                {
                    int iay = Str1.IndexOf(" ,", Jay + 1);
                    if (iay >= 0)
                    {
                        Jay = iay;
                        Jay1++;
                    }
                    else break;
                }
                Str1 = Str1.Substring(0, Jay + 2);

                File.WriteAllText(AddresFileList, Str1, Encoding.UTF8);

            }
            catch
            {
                //ignored
            }
            return ReadFileList();
        }

        public ListBox ReadFileList()
        {
            var LB1 = new ListBox();
            int Jay = 0;
            if (!File.Exists(AddresFileList)) return LB1;
            string Str1 = File.ReadAllText(AddresFileList, Encoding.UTF8);
            for (int iay = 0; iay < CountList && (Str1.Trim() != "" || Str1.Trim() != ","); iay++)
            {
                // When no separator is left, IndexOf returns -1 and Substring throws. That catch
                // is the normal end of the list.
                Jay = Str1.IndexOf(" ,", 0);
                try
                {
                    LB1.Items.Add(Str1.Substring(0, Jay).Trim());
                }
                catch
                {
                    break;
                }
                Str1 = Str1.Substring(Jay + 2);
            }
            // The list is shown in alphabetical order, not in recency order.
            LB1.Sorted = true;
            return LB1;
        }
    }
}
