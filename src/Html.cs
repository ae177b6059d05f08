/*
 * Exports one talk to a file the user picks, either as an HTML page built from a template or as
 * UTF-8 plain text. The constructor loads the template once. If that load fails, the exit flag
 * makes both Save overloads return false, the text format included. The dialog overload picks the
 * path and format and hands them to the other overload. That overload calls SaveFileHtml or
 * SaveFileText and reports the result in a modal message. The writers read rows through Access,
 * except the HTML branch for IdGoyande 1, which takes its text from the Objtt itself.
 */
using System;
using System.Text;
using System.IO;
using System.Data.OleDb;

using System.Windows.Forms;


namespace ARM
{
    class Html
    {
        /// <summary>
        /// Holds the raw template text. SaveFileHtml fills a local copy of it, so this field keeps
        /// its placeholders between saves.
        /// </summary>
        private string StrHtml;
        /// <summary>
        /// Set only when the template could not be read; the Save overloads check it before
        /// anything else.
        /// </summary>
        readonly bool exit;
        public Html()
        {
            exit = false;
            try
            {
                // The template path is relative to the executable's folder. A read failure is
                // caught, so constructing an Html never throws for a missing template.
                StrHtml = File.ReadAllText(Application.StartupPath + "\\Data02\\Data01.Dat", Encoding.UTF8);
            }
            catch
            {
                exit = true;
                using (FormMess f = new FormMess("ذخیره سازی با شکست مواجه شد", "خطا", true))
                {
                    f.ShowDialog();
                }
            }
        }

        ~Html()
        {
            StrHtml = "";
        }

        /// <summary>
        /// Drops carriage returns and turns each line feed into an HTML break, so "a\r\nb" becomes
        /// "a&lt;br/&gt;b".
        /// </summary>
        private static string DelEnter(string _str)
        {
            return _str.Replace("\r", "").Replace("\n", "<br/>");
        }

        /// <summary>
        /// Writes the speaker and date on a first line, then the talk text. Any exception makes it
        /// return false, which the caller turns into an error message.
        /// </summary>
        private static bool SaveFileText(int _ID, int _IDGoyande, string _Address)
        {
            try
            {
                ObjHtml OHtml = new ObjHtml() { strText = "" };
                if (_IDGoyande != 1)
                {
                    // Selects every row whose title has the same SubId as title _ID, ordered by
                    // volume, page, title ID and date, so one file holds all the sections of a
                    // talk.
                    string SqlStr = string.Format(
                        @"SELECT Ttiter.Onvan, Ttext.Matne, TMain.Jeld, TMain.Safhe, TMain.Tarikh, TGoyande.Goyande  FROM (((TMain INNER JOIN TGoyande ON TMain.Goyande = TGoyande.ID) INNER JOIN "
                        + @"  Ttext ON TMain.Txt = Ttext.ID) INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID)  WHERE (Ttiter.SubId = (SELECT SubId FROM Ttiter Ttiter_1 WHERE (ID = {0})))  "
                        + @"ORDER BY TMain.Jeld, TMain.Safhe, Ttiter.ID, TMain.Tarikh"
                        , _ID);
                    Access ac = new Access();
                    using (OleDbDataReader dr = ac.CmdDR(SqlStr))
                    for (int i = 0; dr.Read(); i++)
                    {
                        // Only the first row supplies the volume, page, date and speaker for the
                        // header.
                        if (i == 0)
                        {
                            // Failed volume or page reads are ignored. The date and speaker reads
                            // sit outside this try, so a failure there ends the whole save with
                            // false.
                            try
                            {
                                OHtml.IntJeld = dr.GetInt32(2);
                                OHtml.IntSafhe = dr.GetInt32(3);
                            }
                            catch
                            { }
                            OHtml.strTarikh = dr.GetString(4);
                            OHtml.strGoyandeh = dr.GetString(5);
                        }
                        // Cuts the last 10 characters off each title, so a 25-character title
                        // keeps its first 15. A title shorter than 10 characters throws and fails
                        // the save.
                        OHtml.strText += string.Format("***{0}***\n", dr.GetString(0).Substring(0, dr.GetString(0).Length - 10));
                        OHtml.strText += dr.GetString(1) + "\n\n";
                    }
                }
                else
                {
                    // For IdGoyande 1 only the single title _ID is queried, and only its first row
                    // is read.
                    string SqlStr = string.Format(
                        @"SELECT Ttiter.Onvan, Ttext.Matne, TMain.Tarikh, TGoyande.Goyande  FROM (((TMain INNER JOIN TGoyande ON TMain.Goyande = TGoyande.ID) INNER JOIN "
                        + @"  Ttext ON TMain.Txt = Ttext.ID) INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID)  WHERE (Ttiter.ID = {0}) ORDER BY TMain.Tarikh,Ttiter.ID"
                        , _ID);
                    Access ac = new Access();
                    using (OleDbDataReader dr = ac.CmdDR(SqlStr))
                    if (dr.Read())
                    {
                        OHtml.strTarikh = dr.GetString(2);
                        OHtml.strGoyandeh = dr.GetString(3);
                        OHtml.strTitre = string.Format("***{0}***", dr.GetString(0).Substring(0, dr.GetString(0).Length - 10));
                        OHtml.strText = dr.GetString(1) + "\n\n";
                    }
                }
                // If no row was read, the header fields stay as ObjHtml leaves them and only the
                // separator text is written.
                File.WriteAllText(_Address, String.Format("{0}      تاریخ: {1}\r\n\n{2}", 
                    OHtml.strGoyandeh, OHtml.strTarikh, OHtml.strText), Encoding.UTF8);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the template's placeholders with a header, a list of section links and the section
        /// texts. It then writes the page and copies its images next to it.
        /// </summary>
        private bool SaveFileHtml(Objtt dt, string _Address)
        {
            // Each save fills its own copy of the template, so one Html can save several talks.
            string StrHtml = this.StrHtml;
            // A failed query or write sets bl to false, but the later steps still run. A partial
            // page can therefore be written while false is returned.
            bool bl = true;
            string AllJeldSafhe = "", ListLink = "", AllText = "";
            ObjHtml OHtml = new ObjHtml();
            if (dt.IdGoyande != 1)
            {
                try
                {
                    string SqlStr = string.Format(
                        @"SELECT Ttiter.Onvan, Ttext.Matne, TMain.Jeld, TMain.Safhe, TMain.Tarikh, TGoyande.Goyande  FROM (((TMain INNER JOIN TGoyande ON TMain.Goyande = TGoyande.ID) INNER JOIN "
                        + @"  Ttext ON TMain.Txt = Ttext.ID) INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID)  WHERE (Ttiter.SubId = (SELECT SubId FROM Ttiter Ttiter_1 WHERE (ID = {0})))  "
                        + @"ORDER BY TMain.Jeld, TMain.Safhe, Ttiter.ID, TMain.Tarikh"
                        , dt.IdTitre);
                    Access ac = new Access();
                    using (OleDbDataReader dr = ac.CmdDR(SqlStr))
                    for (int i = 0; dr.Read(); i++)
                    {
                        if (i == 0)
                        {
                            try
                            {
                                OHtml.IntJeld = dr.GetInt32(2);
                                OHtml.IntSafhe = dr.GetInt32(3);
                            }
                            catch
                            { }
                            OHtml.strTarikh = dr.GetString(4);
                            OHtml.strGoyandeh = dr.GetString(5);
                        }
                        // Link i points to the anchor label{i} in AllText; for example, the first
                        // row links "#label0" to "label0". Each section ends with a link back to
                        // "#head".
                        ListLink += string.Format("<a href=\"#label{0}\">{1}</a><br/>", i, dr.GetString(0).Substring(0, dr.GetString(0).Length - 10));
                        AllText += string.Format("<a id=\"label{0}\"></a><b>{1}\r\n</b>{2}<br/>" +
                            "<a href=\"#head\" class=\"headLink\">ابتدای متن</a><br/><br/>",
                                i, dr.GetString(0).Substring(0, dr.GetString(0).Length - 10), dr.GetString(1));
                    }
                }
                catch
                {
                    bl = false;
                }
                AllJeldSafhe = OHtml.strGoyandeh + " ";
                // Volume and page are shown only when IntJeld is positive. The header otherwise
                // has just the speaker, a break and the date.
                if (OHtml.IntJeld > 0)
                {
                    AllJeldSafhe += string.Format("جلد: {0}  ", OHtml.IntJeld);
                    AllJeldSafhe += string.Format("صفحه: {0}  ", OHtml.IntSafhe);
                }
                AllJeldSafhe += @"<br/>";
                AllJeldSafhe += "تاریخ: " + OHtml.strTarikh;
            }
            else
            {
                try
                {
                    OHtml.strTarikh = dt.Tarikh;
                    OHtml.strGoyandeh = dt.Goyande;
                    // The body is the first text entry with its first (title length + 6)
                    // characters skipped; a 10-character title starts the text at index 16. Empty
                    // lists throw, and the catch sets bl to false.
                    AllText = string.Format("<b>{0}</b><br/>{1}<br/><br/>", dt.TiterFareiList[0], dt.TextList[0].Substring(dt.TiterFareiList[0].Length + 6));

                }
                catch
                {
                    bl = false;
                }
                AllJeldSafhe = OHtml.strGoyandeh + @"<br/>";
                AllJeldSafhe += "تاریخ: " + OHtml.strTarikh;
                // This branch builds no link list, so the template's horizontal rule is removed as
                // well.
                StrHtml = StrHtml.Replace("<hr style=\"border-color:#DCDDDE;\" />", "");
            }
           
            // DelEnter runs after the lists are built. The "\r\n" written inside each bold title
            // therefore becomes a break too, while AllJeldSafhe is left as built.
            ListLink = DelEnter(ListLink);
            AllText = DelEnter(AllText);

            // Each marker is replaced at every place it occurs in the template copy.
            StrHtml = StrHtml.Replace("<@@!@@>",AllJeldSafhe);
            StrHtml = StrHtml.Replace("<##!##>", ListLink);
            StrHtml = StrHtml.Replace("<$$!$$>", AllText);
            // These markers open and close a text block; they become div tags wherever they appear
            // in the template or in the inserted text.
            StrHtml = StrHtml.Replace("&*&", "<div class= \"txtpag\">");
            StrHtml = StrHtml.Replace("&+&", "<br /></div>");

            try
            {
                File.WriteAllText(_Address, StrHtml, Encoding.UTF8);
            }
            catch
            {
                bl = false;
            }
            if(bl)
            {
                // The images go into a BeSouyeNoor folder beside the saved page, so a page saved
                // elsewhere needs its own copy.
                FileInfo file = new FileInfo(_Address);
                if (!Directory.Exists(file.Directory + "\\BeSouyeNoor"))
                {
                    Directory.CreateDirectory(file.Directory + "\\BeSouyeNoor");
                }
                // Each image is copied only when the target is missing and the source exists.
                // Later saves into the same folder do not overwrite images already there, and a
                // missing source is skipped without error.
                if (!File.Exists(file.Directory + "\\BeSouyeNoor\\downLeft.png") && File.Exists(Application.StartupPath + "\\Data02\\Data02.dat"))
                    File.Copy(Application.StartupPath + "\\Data02\\Data02.dat", file.Directory + "\\BeSouyeNoor\\downLeft.png");
                if (!File.Exists(file.Directory + "\\BeSouyeNoor\\downRight.png") && File.Exists(Application.StartupPath + "\\Data02\\Data03.dat"))
                    File.Copy(Application.StartupPath + "\\Data02\\Data03.dat", file.Directory + "\\BeSouyeNoor\\downRight.png");
                if (!File.Exists(file.Directory + "\\BeSouyeNoor\\upLeft.png") && File.Exists(Application.StartupPath + "\\Data02\\Data04.dat"))
                    File.Copy(Application.StartupPath + "\\Data02\\Data04.dat", file.Directory + "\\BeSouyeNoor\\upLeft.png");
                if (!File.Exists(file.Directory + "\\BeSouyeNoor\\upRight.png") && File.Exists(Application.StartupPath + "\\Data02\\Data05.dat"))
                    File.Copy(Application.StartupPath + "\\Data02\\Data05.dat", file.Directory + "\\BeSouyeNoor\\upRight.png");
                if (!File.Exists(file.Directory + "\\BeSouyeNoor\\down.png") && File.Exists(Application.StartupPath + "\\Data02\\Data06.dat"))
                    File.Copy(Application.StartupPath + "\\Data02\\Data06.dat", file.Directory + "\\BeSouyeNoor\\down.png");
                if (!File.Exists(file.Directory + "\\BeSouyeNoor\\left.png") && File.Exists(Application.StartupPath + "\\Data02\\Data07.dat"))
                    File.Copy(Application.StartupPath + "\\Data02\\Data07.dat", file.Directory + "\\BeSouyeNoor\\left.png");
                if (!File.Exists(file.Directory + "\\BeSouyeNoor\\right.png") && File.Exists(Application.StartupPath + "\\Data02\\Data08.dat"))
                    File.Copy(Application.StartupPath + "\\Data02\\Data08.dat", file.Directory + "\\BeSouyeNoor\\right.png");
                if (!File.Exists(file.Directory + "\\BeSouyeNoor\\up.png") && File.Exists(Application.StartupPath + "\\Data02\\Data09.dat"))
                    File.Copy(Application.StartupPath + "\\Data02\\Data09.dat", file.Directory + "\\BeSouyeNoor\\up.png");
            }
            return bl;
        }

        public bool Save(ref Objtt re)
        {
            // The template never loaded, so the user gets no save dialog.
            if (exit)
            {
                return false;
            }
            using (SaveFileDialog saveFile1 = new SaveFileDialog())
            {
                // The suggested name is "speaker - date" with the characters Windows forbids in
                // file names removed; for example, "a/b:c" becomes "abc".
                saveFile1.FileName = string.Format("{0} - {1}", re.Goyande, re.Tarikh);
                saveFile1.FileName = saveFile1.FileName.Replace(":", "").Replace("/", "").Replace("\\", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("|", "");
                saveFile1.Filter = "Html File (*.Html)|*.Html|Text files (*.txt)|*.txt|All files (*.*)|*.*";
                saveFile1.FilterIndex = 1;
                // Cancel returns false without any message; any other result goes on to save.
                if (saveFile1.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                // FilterIndex is 1-based, so 1 is the Html entry; both the text and the all-files
                // entries go to the text writer.
                return Save(ref re, saveFile1.FileName, saveFile1.FilterIndex);
            }
        }

        public bool Save(ref Objtt re, string AddressSave, int FilterIndex = 1)
        {
            if (exit)
            {
                return false;
            }
            bool sv = true;
            // Any FilterIndex other than 1 writes plain text, whatever extension the path has.
            if (FilterIndex == 1)
            {
                sv = SaveFileHtml(re, AddressSave);
            }
            else
            {
                sv = SaveFileText(re.IdTitre, re.IdGoyande, AddressSave);
            }
            if (sv)
            {
                using (FormMess f = new FormMess("فایل با موفقیت ذخیره شد", "پیام", false))
                {
                    f.ShowDialog();
                }
            }
            else
            {
                using (FormMess f = new FormMess("ذخیره سازی با شکست مواجه شد", "خطا", true))
                {
                    f.ShowDialog();
                }
            }
            return sv;
        }
    }
}
