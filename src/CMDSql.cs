/*
 * Builds SQL text for an Access database and hands it to the Access helper, returning title lists
 * as DataTables or filling Objtt records. TMain is the central table, joined to Ttiter for titles,
 * Ttext for texts, TGoyande for speakers and TAddressFiles for sound files. Text from the caller
 * goes into literals through EscapeQuote or RipStr, and numbers are formatted in directly. GetData
 * and GetAllDatatSokhanrain read rows with a data reader. They then call CDPsetting to find the
 * sound data folder and GetTiter for the main title.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ARM
{
    class CMDSql
    {
        /// <summary>
        /// Prefix joined with NameMp3 to form AddressMp3 in GetData and GetAllDatatSokhanrain.
        /// </summary>
        private const string AddressPageSound = @"http://www.sound-archive.example/Pages/sound/";
        /// <summary>
        /// Runs every query built in this class; each CMDSql gets its own instance in the
        /// constructor.
        /// </summary>
        readonly Access access;

        public CMDSql()
        {
            access = new Access();
        }

        public DataTable GetListAllTiterSound()
        {
            // The inner joins keep only entries that have both a title and a text, and the Mp3
            // test keeps only those linked to a sound file.
            const string str1 = "SELECT Ttiter.ID, Ttiter.Onvan " +
                                "FROM ((TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) INNER JOIN Ttext ON TMain.Txt = Ttext.ID) " +
                                "WHERE (TMain.Mp3 is not null) " +
                                "ORDER BY TMain.Goyande, TMain.Jeld, TMain.Safhe, TMain.Tarikh ,Ttiter.ID";
            return (access.CmdDT(str1));
        }

        public DataTable GetListAllTiter()
        {
            // Ordering by speaker first, then volume, page and date, keeps each speaker's entries
            // together.
            const string Str1 = "SELECT Ttiter.ID, Ttiter.Onvan " +
                                "FROM (TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) " +
                                "ORDER BY TMain.Goyande, TMain.Jeld, TMain.Safhe, TMain.Tarikh ,Ttiter.ID";
            return (access.CmdDT(Str1));
        }

        public DataTable GetStartitre()
        {
            // Returns every title with its SubId, the link that GetTiter and GetAllDatatSokhanrain
            // follow to a parent title.
            const string Str1 = "SELECT ID, Onvan, SubId FROM Ttiter";
            return (access.CmdDT(Str1));
        }

        public DataTable GetStartitre(string str1)
        {
            // Matches titles that contain the text anywhere. Quotes are doubled first, and a null
            // argument formats as an empty pattern, which matches every non-null title.
            var Str1 = string.Format("SELECT ID, Onvan, SubId FROM Ttiter WHERE Onvan LIKE '%{0}%'",
                                     EscapeQuote(str1));
            return (access.CmdDT(Str1));
        }

        public DataTable GetlistJeldSafhe(int J1, int S1)
        {
            // Finds entries in volume J1 whose page range Safhe..SafheEnd contains page S1. For J1
            // = 3 and S1 = 50, an entry on pages 48 to 52 matches and one on 51 to 60 does not.
            string Str1 = "SELECT Ttiter.ID, Ttiter.Onvan " +
                          "FROM (TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) " +
                          string.Format(
                              "WHERE (TMain.Jeld = {0}) AND (TMain.Safhe <= {1}) AND (TMain.SafheEnd >= {1}) " +
                              "ORDER BY TMain.Jeld, TMain.Safhe, TMain.SafheEnd, Ttiter.ID",
                              J1, S1);
            return (access.CmdDT(Str1));
        }

        public DataTable GetlistJeldSafhe(int J1, int S1, int J2, int S2)
        {
            string Str1 = "SELECT Ttiter.ID, Ttiter.Onvan " +
                          "FROM (TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) " +
                          "WHERE ";

            // SQL evaluates AND before OR, so this is three alternatives: volume J1 from page S1
            // on, volume J2 for entries ending by page S2, and every volume strictly between. For
            // J1 = 2, S1 = 100, J2 = 4, S2 = 30 it keeps volume 2 from page 100, all of volume 3,
            // and volume 4 up to page 30.
            if (J2 > J1)
            {
                Str1 += string.Format("(TMain.Jeld = {0}) AND (TMain.Safhe >= {1}) OR (TMain.Jeld = {2}) AND (TMain.SafheEnd <= {3}) OR (TMain.Jeld > {0}) AND (TMain.Jeld < {2})",
                              J1, S1, J2, S2);
            }
            else
            {
                if (J1 == J2)
                {
                    // Within one volume an entry must start at or after S1 and end at or before
                    // S2, so entries that straddle either bound are left out.
                    Str1 += string.Format(" (TMain.Jeld = {0}) AND (TMain.Safhe >= {1}) AND (TMain.SafheEnd <= {2})",
                                                 J1, S1, S2);
                }
                // An end volume before the start volume is an empty range.
                else Str1 += "(1 = 0)";
            }
            Str1 += " ORDER BY TMain.Jeld, TMain.Safhe";
            return (access.CmdDT(Str1));
        }

        public DataTable GetlistTarikh(string date1)
        {
            // Exact match on the stored date text; there is no ORDER BY, so rows come in whatever
            // order the database returns.
            string Str1 = "SELECT Ttiter.ID, Ttiter.Onvan " +
                          "FROM (TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) " +
                          string.Format("WHERE (TMain.Tarikh = '{0}')", EscapeQuote(date1));
            return (access.CmdDT(Str1));
        }

        public DataTable GetlistTarikh(string date1, string date2)
        {
            string Str1 = "SELECT Ttiter.ID, Ttiter.Onvan " +
                          "FROM (TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) " +
                          string.Format("WHERE (TMain.Tarikh >= '{0}') And (TMain.Tarikh <= '{1}') ORDER BY TMain.Tarikh",
                                        EscapeQuote(date1), EscapeQuote(date2));
            return (access.CmdDT(Str1));
        }

        public DataTable GetListTiterOrMatn(string Str1)
        {
            // Search words go through RipStr, which keeps them inside their string literal.
            RipStr(ref Str1);
            // An entry matches when the word occurs in its text or in its title.
            string Str2 = string.Format("SELECT Ttiter.ID, Ttiter.Onvan " +
                          "FROM ((TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) INNER JOIN Ttext ON TMain.Txt = Ttext.ID) " +
                          "WHERE (Ttext.Matne LIKE '%{0}%' or Ttiter.Onvan LIKE '%{0}%') " +
                          "ORDER BY TMain.Goyande, TMain.Jeld, TMain.Safhe, TMain.Tarikh ,Ttiter.ID", Str1);
            return access.CmdDT(Str2);
        }

        public DataTable GetListTiterOrMatn(string Str1, int Goyandeh)
        {
            RipStr(ref Str1);
            // Same search as the one-argument overload, limited to the speaker with this Goyande
            // id.
            string Str2 = string.Format(
                              "SELECT Ttiter.ID, Ttiter.Onvan " +
                              "FROM ((TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) INNER JOIN Ttext ON TMain.Txt = Ttext.ID) " +
                              "WHERE ((Ttext.Matne LIKE '%{0}%' or Ttiter.Onvan LIKE '%{0}%') AND (TMain.Goyande = {1})) " +
                              "ORDER BY TMain.Goyande, TMain.Jeld, TMain.Safhe, TMain.Tarikh ,Ttiter.ID", Str1, Goyandeh);
            return access.CmdDT(Str2);
        }

        /// <summary>
        /// Combines two word tests with a connector chosen by the caller, plus optional date ranges
        /// per speaker. For each word, CheMojod1 or CheMojod2 picks between the word appearing in
        /// the text or the title (LIKE joined by or) and the word appearing in neither (NOT LIKE
        /// joined by AND).
        /// </summary>
        public DataTable GetListTiterOrMatn(string Str1, bool CheMojod1, string Str2, bool CheMojod2, string Shart, bool Sahife, string StartSahife, string EndSahife, bool Aga, string StartAga, string EndAga)
        {
            //غایب-موجود-قرینه
            RipStr(ref Str1);
            RipStr(ref Str2);
            // The bracket opened after WHERE is closed only by the final ORDER BY line, so the
            // word clauses and the date clauses all sit inside it.
            string Str3 = "SELECT Ttiter.ID, Ttiter.Onvan " +
                          "FROM ((TMain INNER JOIN Ttext ON TMain.Txt = Ttext.ID) INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) WHERE (";
            Str3 += CheMojod1 ? string.Format("((Ttext.Matne LIKE '%{0}%' or Ttiter.Onvan LIKE '%{0}%')", Str1) : string.Format("((Ttext.Matne NOT LIKE '%{0}%' AND Ttiter.Onvan NOT LIKE '%{0}%')", Str1);
            // Connector throws ArgumentException unless Shart holds only letters and whitespace,
            // so a word such as AND or OR gets through but quotes and brackets do not.
            Str3 += string.Format(" {0} ", Connector(Shart));
            // The first word clause opens two brackets and this one closes two, so both word tests
            // form one group before any date filter.
            Str3 += CheMojod2 ? string.Format("(Ttext.Matne LIKE '%{0}%' or Ttiter.Onvan LIKE '%{0}%')) ", Str2) : string.Format("(Ttext.Matne NOT LIKE '%{0}%' AND Ttiter.Onvan NOT LIKE '%{0}%')) ", Str2);
            // Goyande 1 is filtered by the Sahife range and Goyande 2 by the Aga range. When both
            // are on, a match on either is kept; with neither, every speaker and date is.
            if (Sahife || Aga) Str3 += "AND ";
            if (Sahife && Aga)
            {
                Str3 += string.Format("((TMain.Goyande = 1 AND TMain.Tarikh >= '{0}' AND TMain.Tarikh <= '{1}') Or (TMain.Goyande = 2 AND TMain.Tarikh >= '{2}' AND TMain.Tarikh <= '{3}'))", EscapeQuote(StartSahife), EscapeQuote(EndSahife), EscapeQuote(StartAga), EscapeQuote(EndAga));
            }
            else
            {
                if (Sahife) Str3 += string.Format("(TMain.Goyande = 1 AND TMain.Tarikh >= '{0}' AND TMain.Tarikh <= '{1}') ", EscapeQuote(StartSahife), EscapeQuote(EndSahife));
                else
                {
                    if (Aga) Str3 += string.Format("(TMain.Goyande = 2 AND TMain.Tarikh >= '{0}' AND TMain.Tarikh <= '{1}')", EscapeQuote(StartAga), EscapeQuote(EndAga));
                }
            }
            Str3 += ") ORDER BY TMain.Goyande, TMain.Jeld, TMain.Safhe, TMain.Tarikh, Ttiter.ID;";
            return access.CmdDT(Str3);
        }

        /// <summary>
        /// Single-word variant with numeric date bounds. Each bound becomes the text 13, then the
        /// number, then %, compared with Tarikh as a string, so StartImam = 40 gives '1340%'. When
        /// CheMojod1 is false, both LIKE tests become NOT LIKE but stay joined by or, so an entry
        /// is kept when either column lacks the word.
        /// </summary>
        public DataTable GetListTiterOrMatn(string Str1, bool Sahife, decimal StartImam, decimal EndImam, bool Aga, decimal StartAga, decimal EndAga, bool CheMojod1 = true)
        {
            //غایب-موجود-قرینه
            RipStr(ref Str1);
            string u = CheMojod1 ? " LIKE " : " NOT LIKE ";
            string Str3 = string.Format("SELECT Ttiter.ID, Ttiter.Onvan " +
                          "FROM ((TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) " +
                          "INNER JOIN Ttext ON TMain.Txt = Ttext.ID) " +
                          "WHERE ((Ttext.Matne {0} '%{1}%') or (Ttiter.Onvan {0} '%{1}%' )) "
                , u, Str1);
            // StartImam and EndImam apply to Goyande 1 and StartAga and EndAga to Goyande 2; when
            // both flags are false, no date filter is added.
            if (Sahife && Aga)
            {
                Str3 += string.Format("And( (TMain.Tarikh >= '13{0}%' AND TMain.Tarikh <= '13{1}%' AND TMain.Goyande = 1)  Or (TMain.Tarikh >= '13{2}%' AND TMain.Tarikh <= '13{3}%'AND TMain.Goyande = 2) )",
                                      StartImam, EndImam, StartAga, EndAga);
            }
            else
            {
                if (Sahife) Str3 += string.Format("And( (TMain.Tarikh >= '13{0}%' AND TMain.Tarikh <= '13{1}%' AND TMain.Goyande = 1 ) )", StartImam, EndImam);
                else
                {
                    if (Aga) Str3 += string.Format("And( (TMain.Tarikh >= '13{0}%' AND TMain.Tarikh <= '13{1}%' AND TMain.Goyande = 2 ) )", StartAga, EndAga);
                }
            }
            Str3 += "ORDER BY TMain.Goyande, TMain.Jeld, TMain.Safhe, TMain.Tarikh ,Ttiter.ID";
            return access.CmdDT(Str3);
        }

        /// <summary>
        /// For speaker 2, returns the entry's own title minus its last 10 characters. For any other
        /// speaker, returns the title of the parent row named by the entry's SubId.
        /// </summary>
        public string GetTiter(int _id)
        {
            var Str1 = "";
            string Titer = "";
            if (GetGoyandeID(_id) == 2)
            {
                Str1 = "SELECT Onvan FROM Ttiter WHERE ID =" + _id;
                Titer = access.CmdStr(Str1, 0);
                Titer = Titer.Substring(0, Titer.Length - 10);
            }
            else
            {
                Str1 = $"SELECT Onvan FROM Ttiter WHERE (ID = (SELECT SubId FROM Ttiter Ttiter_1 WHERE (ID = {_id}))) ";
                Titer = access.CmdStr(Str1, 0);
            }
            return Titer;
        }

        /// <summary>
        /// Reads Goyande from the TMain row whose Titer is _id; GetTiter uses it to decide how the
        /// main title is found.
        /// </summary>
        public int GetGoyandeID(int _id)
        {
            var Str1 = "SELECT Goyande FROM TMain WHERE Titer =" + _id;
            return access.CmdInt(Str1, 0);
        }

        /// <summary>
        /// Fills an Objtt from the first row for one title id. Volume, pages and start and end
        /// times are read only for speaker 1. The sound fields come from the left-joined
        /// TAddressFiles and are skipped when there is no match.
        /// </summary>
        public Objtt GetData(int _id)
        {
            //شماره سریال-شماره متن-گویندگه-شماره صفحه-جلد-تاریخ-آدرس فایل mp3//
            //آدرس فایل dat-حجم فایل mp3-زمان شروع -پایان فایل mp3
            string Str1 = string.Format(
                              "SELECT Ttiter.ID, Ttiter.Onvan, Ttiter.SubId, Ttext.ID, Ttext.Matne, TMain.Goyande, TGoyande.Goyande, " +
                              " TMain.Tarikh, TMain.Jeld, TMain.Safhe, TMain.SafheEnd,  TMain.StartTime, TMain.EndTime, TAddressFiles.Address, TAddressFiles.[BY] " +
                              " FROM ((((TGoyande INNER JOIN TMain ON TGoyande.ID = TMain.Goyande) INNER JOIN Ttext ON TMain.Txt = Ttext.ID) " +
                              " INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) LEFT OUTER JOIN TAddressFiles ON TMain.Mp3 = TAddressFiles.ID) " +
                              " WHERE (Ttiter.ID = {0})", _id);


            // Columns are read by position, so the indexes below must follow the SELECT list: 13
            // is TAddressFiles.Address and 14 is its [BY] column.
            System.Data.OleDb.OleDbDataReader dr = access.CmdDR(Str1);
            var objtt = new Objtt();

            // using closes the reader and its connection even when a row throws.
            using (dr)
            if (dr.Read())
            {
                objtt.IdTitre = dr.GetInt32(0);
                // The stored subtitle drops the last 10 characters of Onvan, the same cut GetTiter
                // makes for speaker 2.
                objtt.TiterFareiList.Add(dr.GetString(1).Substring(0, dr.GetString(1).Length - 10).Trim());
                objtt.SubId = dr.GetInt32(2);
                objtt.IdText = dr.GetInt32(3);
                objtt.TextList.Add(dr.GetString(4).Trim());
                objtt.IdGoyande = dr.GetInt32(5);
                objtt.Goyande = dr.GetString(6);
                objtt.Tarikh = dr.GetString(7);

                if (objtt.IdGoyande == 1)
                {
                    try
                    {
                        // A null column makes GetInt32 throw here. The catch lets the entry load
                        // anyway, and the fields after it in this block keep whatever they held.
                        objtt.Jeld = dr.GetInt32(8);
                        objtt.Safhe = dr.GetInt32(9);
                        objtt.SafheEnd = dr.GetInt32(10);
                    }
                    catch
                    {
                        //ignored
                    }
                    finally
                    {
                        // Builds the label from speaker name, volume and page. A range up to
                        // SafheEnd is added only when SafheEnd is not -1 and differs from Safhe.
                        // The label is built in finally, so a partial read still gets one.
                        objtt.Goyande = (objtt.SafheEnd != -1 && objtt.Safhe != objtt.SafheEnd) ?
                           string.Format("{0} جلد{1} صفحه{2} الی {3}",
                                                      objtt.Goyande, objtt.Jeld, objtt.Safhe, objtt.SafheEnd)
                            : string.Format("{0} جلد{1} صفحه{2}",
                                                      objtt.Goyande, objtt.Jeld, objtt.Safhe);
                    }


                    try
                    {
                        objtt.StartTime = dr.GetInt32(11);
                        objtt.EndTime = dr.GetInt32(12);
                    }
                    catch
                    {
                        //ignored
                    }
                }
                try
                {
                    objtt.NameDat = dr.GetString(13);
                    // CDPsetting searches for the install folder on every call and returns # when
                    // none is found, and that result then starts AddressDat.
                    objtt.AddressDat = string.Format(@"{0}\BSN sounds\{1}", CDPsetting(objtt.NameDat), objtt.NameDat);
                    // The Mp3 name is the three characters at positions 4 to 6 of the address, so
                    // ABCD123X gives 123.Mp3. A shorter address throws, and the catch leaves the
                    // remaining sound fields unset.
                    objtt.NameMp3 = dr.GetString(13).Substring(4, 3) + ".Mp3";
                    objtt.AddressMp3 = AddressPageSound + objtt.NameMp3;
                    objtt.SizeFileMp3 = dr.GetString(14);
                }
                catch
                {
                    //ignored
                }
            }
            // Runs a further query for the main title even when no row was read.
            objtt.TiterAsli = GetTiter(_id);
            return objtt;
        }

        /// <summary>
        /// Gathers every entry that shares the SubId of _id, in volume and page order, into one
        /// Objtt. Scalar fields come from the first row, while titles and texts are collected from
        /// each row.
        /// </summary>
        public Objtt GetAllDatatSokhanrain(int _id)
        {
            //شماره سریال-شماره متن-گویندگه-شماره صفحه-جلد-تاریخ-آدرس فایل mp3//
            //آدرس فایل dat-حجم فایل mp3-زمان شروع -پایان فایل mp3
            string Str1 = string.Format("SELECT Ttiter.ID, Ttiter.Onvan, Ttiter.SubId, Ttext.ID, Ttext.Matne, TMain.Goyande, TGoyande.Goyande, "
            +" TMain.Tarikh, TMain.Jeld, TMain.Safhe, TMain.SafheEnd, TMain.StartTime, TMain.EndTime, TAddressFiles.Address, TAddressFiles.[BY] "
            +" FROM ((((TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) INNER JOIN Ttext ON TMain.Txt = Ttext.ID) "
            +" INNER JOIN TGoyande ON TMain.Goyande = TGoyande.ID) LEFT OUTER JOIN TAddressFiles ON TMain.Mp3 = TAddressFiles.ID) "
            +" WHERE (Ttiter.SubId = (SELECT SubId FROM Ttiter Ttiter_1 WHERE (ID = {0}))) ORDER BY TMain.Jeld, TMain.Safhe, TMain.SafheEnd", _id);

            System.Data.OleDb.OleDbDataReader dr = access.CmdDR(Str1);
            var objtt = new Objtt();

            using (dr)
            if (dr.Read())
            {
                objtt.IdTitre = dr.GetInt32(0);
                objtt.SubId = dr.GetInt32(2);
                objtt.IdText = dr.GetInt32(3);
                objtt.IdGoyande = dr.GetInt32(5);
                objtt.Goyande = dr.GetString(6);
                objtt.Tarikh = dr.GetString(7);
                // Unlike GetData, SafheEnd is not read here; the loop below sets it row by row.
                if (objtt.IdGoyande == 1)
                {
                    try
                    {
                        objtt.Jeld = dr.GetInt32(8);
                        objtt.Safhe = dr.GetInt32(9);
                    }
                    catch
                    {
                        //ignored
                    }

                    try
                    {
                        objtt.StartTime = dr.GetInt32(11);
                        objtt.EndTime = dr.GetInt32(12);
                    }
                    catch
                    {
                        //ignored
                    }
                }
                try
                {
                    objtt.NameDat = dr.GetString(13);
                    objtt.AddressDat = string.Format(@"{0}\BSN sounds\{1}", CDPsetting(objtt.NameDat), objtt.NameDat);
                    objtt.NameMp3 = dr.GetString(13).Substring(4, 3) + ".Mp3";
                    objtt.AddressMp3 = AddressPageSound + objtt.NameMp3;
                    objtt.SizeFileMp3 = dr.GetString(14);
                }
                catch
                {
                    //ignored
                }
                // At the top of each pass, SafheEnd still holds the previous row's end page. When
                // the current row starts past it, a marker with Jeld and the new page is appended
                // to the previous text: previous end 12 and current Safhe 13 mark page 13. Jeld is
                // the first row's value, and the TextList check skips the first row.
                do
                {
                    objtt.TiterFareiList.Add(dr.GetString(1).Substring(0, dr.GetString(1).Length - 10).Trim());
                    if (objtt.SafheEnd > 0 && dr.GetInt32(9) > objtt.SafheEnd && objtt.TextList.Count > 0)
                        objtt.TextList[objtt.TextList.Count - 1] += string.Format("&*&صحیفه نور جلد {0} صفحه {1} &+&", objtt.Jeld, dr.GetInt32(9));
                    objtt.TextList.Add(dr.GetString(4).Trim());
                    try
                    {
                        objtt.SafheEnd = dr.GetInt32(10);
                    }
                    catch
                    {
                        //ignored
                    }

                } while (dr.Read());
                // After the loop SafheEnd belongs to the last row, so the label runs from the
                // first row's Safhe to the last row's SafheEnd.
                objtt.Goyande = (objtt.SafheEnd != -1 && objtt.Safhe != objtt.SafheEnd) ?
                   string.Format("{0} جلد{1} صفحه{2} الی {3}",
                                              objtt.Goyande, objtt.Jeld, objtt.Safhe, objtt.SafheEnd)
                            : string.Format("{0} جلد{1} صفحه{2}",
                                                      objtt.Goyande, objtt.Jeld, objtt.Safhe);
            }
            objtt.TiterAsli = GetTiter(_id);
            return objtt;
        }

        /// <summary>
        /// The left join together with IS NOT NULL keeps only entries whose Mp3 id has a
        /// TAddressFiles row with an address.
        /// </summary>
        public DataTable GetShowSound()
        {
            const string Str1 = "SELECT Ttiter.ID, Ttiter.Onvan " +
                                "FROM ((TMain INNER JOIN Ttiter ON TMain.Titer = Ttiter.ID) " +
                                "LEFT OUTER JOIN TAddressFiles ON TMain.Mp3 = TAddressFiles.ID) " +
                                "WHERE (TAddressFiles.Address IS NOT NULL) ORDER BY TMain.Jeld, TMain.Safhe";
            return access.CmdDT(Str1);
        }

        public List<MaxTarikh> GetMaxTarikh()
        {
            // Gives one row per speaker with the earliest and latest date, the highest volume and
            // the highest end page; Access.GetMaxTarikh turns these rows into MaxTarikh items.
            const string Str1 = "SELECT Goyande, MIN(Tarikh), MAX(Tarikh), MAX(Jeld), MAX(SafheEnd) " +
                                "FROM TMain GROUP BY Goyande ORDER BY Goyande";
            return access.GetMaxTarikh(Str1);
        }

        private static void RipStr(ref string Str)
        {
            // Access takes a backslash as it is and a single quote doubled, so a'b is searched
            // as a'b.
            Str = EscapeQuote(Str);
        }

        private static string EscapeQuote(string Str)
        {
            // Doubling each single quote keeps the text inside its SQL literal. Null is returned
            // as null, and string.Format then renders it as empty.
            return Str == null ? null : Str.Replace("'", "''");
        }

        private static string Connector(string Str)
        {
            // A null or empty Str passes the check and is returned unchanged.
            foreach (char c in Str ?? "")
            {
                if (!char.IsLetter(c) && !char.IsWhiteSpace(c))
                    throw new System.ArgumentException("Invalid condition operator.", "Shart");
            }
            return Str;
        }

        /// <summary>
        /// Finds the folder that holds the sound data and stores it in the CDA setting. A candidate
        /// counts only when the marker file at TestMP3.FilePath plus FileName holds exactly
        /// TestMP3.FileData and BSN sounds\NUFILE exists. The saved CDA is tried first and returned
        /// without saving, then the startup folder, then each drive root.
        /// </summary>
        public static string CDPsettingStart(string NUFILE = "Data001.Dat")//انتخاب مسیر نصب نرم افزار
        {
            var Set1 = new ARM.Properties.Settings();
            string Address1;
            string Address2;

            string NameMarker = TestMP3.FilePath + TestMP3.FileName;
            string DataMarker = TestMP3.FileData;

            Address1 = string.Format("{0}\\{1}", Set1.CDA, NameMarker);
            Address2 = string.Format(@"{0}\BSN sounds\{1}", Set1.CDA, NUFILE);
            if (System.IO.File.Exists(Address1) && System.IO.File.ReadAllText(Address1) == DataMarker && System.IO.File.Exists(Address2))
            {
                return Set1.CDA;
            }


            Address1 = string.Format("{0}\\{1}", Application.StartupPath, NameMarker);
            Address2 = string.Format(@"{0}\BSN sounds\{1}", Application.StartupPath, NUFILE);
            if (System.IO.File.Exists(Address1) && System.IO.File.ReadAllText(Address1) == DataMarker && System.IO.File.Exists(Address2))
            {
                Set1.CDA = Application.StartupPath;
            }
            else
            {
                // # stays stored when no drive passes, so # is then the result.
                Set1.CDA = "#";
                System.IO.DriveInfo[] dis = System.IO.DriveInfo.GetDrives();
                foreach (var di in dis)
                {
                    // Drives whose name begins with A are skipped.
                    if (di.ToString().Substring(0, 1).ToUpper() == "A")
                    {
                        continue;
                    }
                    // DriveInfo.ToString gives the root with a trailing backslash, such as C:\, so
                    // no separator is added here.
                    Address1 = string.Format("{0}{1}", di, NameMarker);
                    Address2 = string.Format(@"{0}BSN sounds\{1}", di, NUFILE);
                    if (System.IO.File.Exists(Address1))
                    {
                        if (System.IO.File.ReadAllText(Address1) == DataMarker && System.IO.File.Exists(Address2))
                        {
                            Set1.CDA = di.ToString();
                            break;
                        }
                    }
                }
            }

            // Saving and reloading keeps the result, including #, so the next call tests it first.
            Set1.Save();
            Set1.Reload();
            return Set1.CDA;
        }

        /// <summary>
        /// Same test as CDPsettingStart, but after the saved location and the startup folder it
        /// tries only C:\ instead of every drive. GetData and GetAllDatatSokhanrain call it once
        /// per item.
        /// </summary>
        public static string CDPsetting(string NUFILE)//آدرس نصب نرم افزار
        {
            var Set1 = new ARM.Properties.Settings();
            string Address1;
            string Address2;

            string NameMarker = TestMP3.FilePath + TestMP3.FileName;
            string DataMarker = TestMP3.FileData;

            Address1 = string.Format("{0}\\{1}", Set1.CDA, NameMarker);
            Address2 = string.Format(@"{0}\BSN sounds\{1}", Set1.CDA, NUFILE);
            if (System.IO.File.Exists(Address1) && System.IO.File.ReadAllText(Address1) == DataMarker && System.IO.File.Exists(Address2))
            {
                return Set1.CDA;
            }


            Address1 = string.Format("{0}\\{1}", Application.StartupPath, NameMarker);
            Address2 = string.Format(@"{0}\BSN sounds\{1}", Application.StartupPath, NUFILE);

            if (System.IO.File.Exists(Address1) && System.IO.File.ReadAllText(Address1) == DataMarker && System.IO.File.Exists(Address2))
            {
                Set1.CDA = Application.StartupPath;
                Set1.Save();
                Set1.Reload();
                return Set1.CDA;
            }
            // The last candidate is C:\; if it fails, # is saved and returned.
            Address1 = string.Format(@"C:\{0}", NameMarker);
            Address2 = string.Format(@"C:\BSN sounds\{0}", NUFILE);
            if (System.IO.File.Exists(Address1) && System.IO.File.ReadAllText(Address1) == DataMarker && System.IO.File.Exists(Address2))
            {
                Set1.CDA = @"C:\";
            }
            else
            {
                Set1.CDA = "#";
            }
            Set1.Save();
            Set1.Reload();
            return Set1.CDA;
        }
    }
}
