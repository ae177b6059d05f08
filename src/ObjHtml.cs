namespace ARM
{
    /// <summary>
    /// What Html writes of a talk: its text, title, date, speaker, volume and page.
    /// </summary>
    class ObjHtml
    {
        public string strText;
        public string strTitre;
        public string strTarikh;
        public string strGoyandeh;
        public int IntJeld;
        public int IntSafhe;
    }
}
