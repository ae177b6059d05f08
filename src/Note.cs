namespace ARM
{
    internal class Note
    {
        private readonly string AddressFileNote;

        /// <summary>
        /// The form is created only to read its DataFile path and is disposed straight away.
        /// </summary>
        public Note()
        {
            using (FormNotPad frm = new FormNotPad()) AddressFileNote = frm.DataFile;
        }

        public void SaveNote(Objtt _datat)
        // توضیحات ذخیره میشن
        {
            // Only the first entry of TextList is saved; an empty list throws.
            SaveNote(_datat.TextList[0], _datat.TiterAsli, _datat.Tarikh, _datat.Goyande);
        }

        public void SaveNote(Objtt _datat, string _text)
        {
            SaveNote(_text, _datat.TiterAsli, _datat.Tarikh, _datat.Goyande);
        }

        public void SaveNote(string _text, string _titer, string _tarikh, string _Goyandeh)
        {
            var strC = string.Empty;
            try
            {
                // A missing file leaves strC empty, so this note starts a new file. A file that is
                // there but can't be read throws, so the notes in it are not written over.
                strC = System.IO.File.ReadAllText(AddressFileNote);
            }
            catch when (!System.IO.File.Exists(AddressFileNote))
            {
            }


            strC += string.Format("{0}      {1}" + System.Environment.NewLine + "عنوان: {2}" + System.Environment.NewLine + "{3}\r\n*********************************************************************\r\n\r\n", _Goyandeh.Trim(), _tarikh.Trim(), _titer, _text);

            // A failed write throws, so the caller can tell the note was not kept.
            System.IO.File.WriteAllText(AddressFileNote, strC);
        }
    }
}
