/*
 * Lets the user save a copy of a recording. A default name is built from the two text arguments,
 * the file at _Address is copied to the chosen path, and a FormMess dialog reports the result.
 * True is returned only when the copy ends with the target file present. Cancelling returns false
 * and shows no message.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ARM
{
    class SaveMp3
    {
        public static bool SaveFile(string _Goyande, string _Tarikh, string _Address)
        {
            bool _res = true;
            using (SaveFileDialog _saveFile = new SaveFileDialog())
            {
                _saveFile.FileName = string.Format("{0} - {1}", _Goyande, _Tarikh);                                                           

                // Strips characters Windows forbids in file names, so "x - 12:30" becomes "x -
                // 1230".
                _saveFile.FileName = _saveFile.FileName.Replace(":", "").Replace("/", "").Replace("\\", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("|", "");
                _saveFile.Filter = "Mp3 files (*.mp3)|*.mp3";

                if (_saveFile.ShowDialog() == DialogResult.Cancel) return false;

                try
                {
                    // The chosen file goes only when the recording is there to replace it, and the
                    // recording itself is never deleted or copied onto itself (which empties it).
                    bool same = string.Equals(Path.GetFullPath(_saveFile.FileName), Path.GetFullPath(_Address), StringComparison.OrdinalIgnoreCase);
                    if (File.Exists(_saveFile.FileName) && File.Exists(_Address) && !same) File.Delete(_saveFile.FileName);
                    if (File.Exists(_Address) && !same)
                    {
                        File.Copy(_Address, _saveFile.FileName, true);
                    }
                    else
                        _res = false;

                    // Even without an exception, a missing target afterwards counts as failure.
                    if (!File.Exists(_saveFile.FileName)) _res = false;
                   
                }
                catch { _res = false; }            

            }

            if (_res)
            {
                // The success dialog passes false as its third argument, while the failure dialog
                // below passes true.
                using (FormMess _frMess = new FormMess("فایل با موفقیت ذخیره شد", "پیام", false))
                    _frMess.ShowDialog();
            }
            else
            {
                using (FormMess _frMess = new FormMess("ذخیره سازی با شکست مواجه شد", "خطا", true))
                    _frMess.ShowDialog();
            }

            return _res;

        }
    }
}
