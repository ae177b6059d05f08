/*
 * Keeps a list of recent words in Data01\Data03.Dat under the startup folder and returns it as a
 * ListBox. Entries are stored newest first, each followed by " ,", and at most CountList of them
 * are kept. AddToList moves the given words to the front, trims the tail and rewrites the file.
 * Both overloads end by calling ReadFileList, which builds the list box from the file.
 */
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace ARM
{
    internal class ListWord
    {
        private readonly string AddressFileList;
        /// <summary>
        /// Cap on the number of stored entries and on the number of items read back.
        /// </summary>
        private const int CountList = 20;

        public ListWord()
        {
            AddressFileList = string.Format("{0}\\Data01\\Data03.Dat", Application.StartupPath);
        }

        public ListBox AddToList(string _word)
        {
            string Str1 = "";
            try
            {
                if (File.Exists(AddressFileList))
                {
                    Str1 = File.ReadAllText(AddressFileList);
                }
                // Removing any earlier copy before prepending moves a repeated word to the front
                // instead of storing it twice. An entry starts the text or follows a ",", so a
                // leading "," lets only whole entries match.
                Str1 = ("," + Str1).Replace("," + _word + " ,", ",").Substring(1);
                Str1 = string.Format("{0} ,{1}", _word, Str1);
                int end = 0;
                int count = 0;
                // Stops at the CountList-th separator. With 25 stored words plus the new one, end
                // lands on the 20th " ," and the older entries are cut off.
                while (count < CountList)
                {
                    int next = Str1.IndexOf(" ,", end + 1);
                    if (next >= 0)
                    {
                        end = next;
                        count++;
                    }
                    else break;
                }
                // end + 2 keeps the separator itself; with fewer than CountList separators the
                // loop stops at the last one and nothing is cut.
                Str1 = Str1.Substring(0, end + 2);

                File.WriteAllText(AddressFileList, Str1, Encoding.UTF8);

            }
            catch
            {
                //ignored
            }
            // Reached even after an I/O error is swallowed, so the caller always gets the file's
            // current contents.
            return ReadFileList();
        }

        public ListBox AddToList(string _word1, string _word2)
        {
            string Str1 = "";
            try
            {
                if (File.Exists(AddressFileList))
                {
                    Str1 = File.ReadAllText(AddressFileList);
                }
                Str1 = ("," + Str1).Replace("," + _word1 + " ,", ",").Substring(1);
                Str1 = ("," + Str1).Replace("," + _word2 + " ,", ",").Substring(1);


                // word2 is put in front of word1, so it ends up first; when the two are equal the
                // word is stored once.
                Str1 = string.Format("{0} ,{1}", _word1, Str1);
                if (_word1 != _word2)
                    Str1 = string.Format("{0} ,{1}", _word2, Str1);
                int end = 0;
                int count = 0;
                while (count < CountList)
                {
                    int next = Str1.IndexOf(" ,", end + 1);
                    if (next >= 0)
                    {
                        end = next;
                        count++;
                    }
                    else break;
                }
                Str1 = Str1.Substring(0, end + 2);

                File.WriteAllText(AddressFileList, Str1, Encoding.UTF8);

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
            int end = 0;
            if (!File.Exists(AddressFileList)) return LB1;
            string Str1 = File.ReadAllText(AddressFileList, Encoding.UTF8);
            for (int i = 0; i < CountList && (Str1.Trim() != "" || Str1.Trim() != ","); i++)
            {
                // Each item is the text before the next " ,". When none is left, IndexOf returns
                // -1, Substring throws and the loop stops.
                end = Str1.IndexOf(" ,", 0);
                try
                {
                    LB1.Items.Add(Str1.Substring(0, end).Trim());
                }
                catch
                {
                    break;
                }
                Str1 = Str1.Substring(end + 2);
            }
            // Sorting shows the items alphabetically, not in the file's newest-first order.
            LB1.Sorted = true;
            return LB1;
        }
    }
}
