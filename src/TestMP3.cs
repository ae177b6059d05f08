/*
 * Exposes three fixed strings through read-only static properties: a file name, a folder fragment
 * and a data value.
 */
namespace ARM
{
    class TestMP3
    {    

        private const string _strnameFile="Data000.Dat";
        /// <summary>
        /// Begins and ends with a backslash, so it is a relative fragment rather than a full path.
        /// </summary>
        private const string _strpathFile = "\\BSN sounds\\";
        private const string _strdataFile = "BSN4.0#ARM";

        public static string FileName
        {
            get { return _strnameFile; }
        }

        public static string FilePath
        {
            get { return _strpathFile; }            
        }

        public static string FileData
        {
            get { return _strdataFile; }
        }
    }
}
