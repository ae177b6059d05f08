using System.Collections.Generic;

namespace ARM
{
    /// <summary>
    /// One talk as CMDSql.GetData and GetAllDatatSokhanrain read it: one title and one text a part.
    /// </summary>
    class Objtt
    {
        public int IdTitre;
        public int SubId;
        public int IdText;
        public int IdGoyande;
        public string Goyande;
        public string Tarikh;
        public int Jeld;
        public int Safhe;
        // -1 means no end page was read.
        public int SafheEnd = -1;
        public int StartTime;
        public int EndTime;
        public string NameDat;
        public string AddressDat;
        public string NameMp3;
        public string AddressMp3;
        public string SizeFileMp3;
        public string TiterAsli;
        public List<string> TiterFareiList = new List<string>();
        public List<string> TextList = new List<string>();
    }
}
