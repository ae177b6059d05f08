/*
 * Holds integer bounds (Goyandeh, JeldMIN/JeldMAX, SafheMIN/SafheMax) and two dates, each kept as
 * separate year, month and day fields. TarikhMIN and TarikhMAX turn those fields into a yyyy/MM/dd
 * string and parse such a string back into them.
 */
namespace ARM
{
    internal class MaxTarikh
    {
        private int goyandeh;
        private int jeldMax;
        private int safheMax;
        private int jeldMin;
        private int safheMin;
        private int salMin;
        private int mohMin;
        private int rozMin;
        private int salMax;
        private int mohMax;
        private int rozMax;

        public MaxTarikh()
        {
            SafheMax = JeldMAX = Goyandeh = -1;
            SafheMIN = JeldMIN = 1;
            // An empty string fails the Substring step inside each setter, and the setter swallows
            // the error, so the date parts keep their default 0 and read back as 0000/00/00.
            TarikhMAX = TarikhMIN = string.Empty;
        }

        ~MaxTarikh()
        {
            SafheMIN = SafheMax = JeldMIN = JeldMAX = Goyandeh = -1;
            TarikhMAX = TarikhMIN = string.Empty;
        }

        public int Goyandeh { get => goyandeh; set => goyandeh = value; }
        public int JeldMAX { get => jeldMax; set => jeldMax = value; }
        public int SafheMax { get => safheMax; set => safheMax = value; }
        public int JeldMIN { get => jeldMin; set => jeldMin = value; }
        public int SafheMIN { get => safheMin; set => safheMin = value; }
        public int SalMIN { get => salMin; set => salMin = value; }
        public int MohMIN { get => mohMin; set => mohMin = value; }
        public int RozMIN { get => rozMin; set => rozMin = value; }
        public string TarikhMIN
        {
            // The parts are zero-padded, so SalMIN 1402, MohMIN 5 and RozMIN 3 give 1402/05/03.
            get => $"{SalMIN:0000}/{MohMIN:00}/{RozMIN:00}";
            set
            {
                try
                {
                    // Slashes are removed first, so "1402/05/03" and "14020503" both parse. If a
                    // later Substring fails (for example "1402/05" has no day), the parts already
                    // set keep their new values. A null input throws and is swallowed, so nothing
                    // changes.
                    SalMIN = System.Convert.ToInt32(value.Replace("/", "").Substring(0, 4));
                    MohMIN = System.Convert.ToInt32(value.Replace("/", "").Substring(4, 2));
                    RozMIN = System.Convert.ToInt32(value.Replace("/", "").Substring(6, 2));
                }
                catch {
                }
            }
        }

        public int SalMAX { get => salMax; set => salMax = value; }
        public int MohMAX { get => mohMax; set => mohMax = value; }
        public int RozMAX { get => rozMax; set => rozMax = value; }
        public string TarikhMAX
        {
            get => $"{SalMAX:0000}/{MohMAX:00}/{RozMAX:00}";
            set
            {
                try
                {
                    // This follows the same parsing and partial-update rules as TarikhMIN.
                    SalMAX = System.Convert.ToInt32(value.Replace("/", "").Substring(0, 4));
                    MohMAX = System.Convert.ToInt32(value.Replace("/", "").Substring(4, 2));
                    RozMAX = System.Convert.ToInt32(value.Replace("/", "").Substring(6, 2));
                }
                catch {
                }
            }
        }
    }
}
