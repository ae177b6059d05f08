/*
 * Tests the main search window's title list, reading a talk and each speaker's date ranges through
 * CMDSql, title lookup in Adder.SetSal, and a ZipUtil compress/decompress round trip. Each test
 * expects the rows and files that TestDb lays out once before the first test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ARM.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Calling Ready forces TestDb's static constructor to run, so the database and folders
        /// exist before any test reads them.
        /// </summary>
        public StartTests() { TestDb.Ready(); }

        [Fact]
        public void MainWindowOpensListingEveryTitle()
        {
            using (FormSearchHt form = new FormSearchHt())
            {
                // Show raises the form's Load, so the list is checked after the form has loaded.
                form.Show();
                ListBox list = (ListBox)form.Controls.Find("listResult", true)[0];
                Assert.Equal(7, list.Items.Count);
                // Each item's text is the title with its date appended and no separator between
                // them.
                Assert.Equal("بخش نخست: دانش1358/01/12", list.GetItemText(list.Items[1]));
            }
        }

        [Fact]
        public void GetDataReadsATalkWithItsLabelAndAudio()
        {
            Objtt talk = new CMDSql().GetData(11);
            Assert.Equal("سخنرانی در جمع دانشجویان", talk.TiterAsli);
            Assert.Equal("بخش نخست: دانش", talk.TiterFareiList.Single());
            Assert.Equal("گوینده اول جلد1 صفحه12", talk.Goyande);
            Assert.Equal("1358/01/12", talk.Tarikh);
            Assert.Equal("123.Mp3", talk.NameMp3);
            Assert.Equal("2 MB", talk.SizeFileMp3);
        }

        [Fact]
        public void GetMaxTarikhGivesEachSpeakersRange()
        {
            List<MaxTarikh> range = new CMDSql().GetMaxTarikh();
            Assert.Equal(new[] { 1, 2 }, range.Select(m => m.Goyandeh));
            Assert.Equal("1358/01/12", range[0].TarikhMIN);
            Assert.Equal("1360/05/01", range[0].TarikhMAX);
            Assert.Equal(2, range[0].JeldMAX);
            Assert.Equal(14, range[0].SafheMax);
            Assert.Equal("1369/03/10", range[1].TarikhMAX);
            Assert.Equal(-1, range[1].JeldMAX);
        }

        [Fact]
        public void SetSalFindsTheTitlesIdOrMinusOne()
        {
            Adder adder = new Adder();
            adder.SetSal("پیام نوروزی1368/01/01");
            Assert.Equal(30, adder.SubID);
            // A title containing a quote matches no row, so SubID comes back as -1.
            adder.SetSal("پیام' نوروزی");
            Assert.Equal(-1, adder.SubID);

            // A list the caller hands to an Adder is still the caller's after the Adder is gone.
            List<string> titles = new List<string> { "پیام نوروزی" };
            // The Adder is made inside a lambda so nothing refers to it afterwards; the collection
            // and finalizer wait below then run while only the list is still held.
            new System.Action(() => new Adder { Titer = titles })();
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            Assert.Equal(new[] { "پیام نوروزی" }, titles);
        }

        [Fact]
        public void ZipRoundTripGivesBackTheSameBytes()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // i * 7 % 251 gives a varying pattern, for example i = 40 gives 280 % 251 = 29, so the
            // round trip isn't checked on all-equal bytes.
            byte[] data = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7 % 251)).ToArray();
            File.WriteAllBytes(Path.Combine(dir, "a"), data);
            ZipUtil.CompressFile(Path.Combine(dir, "a"), Path.Combine(dir, "a.gz"));
            ZipUtil.DecompressFile(Path.Combine(dir, "a.gz"), Path.Combine(dir, "b"));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "b")));
            Directory.Delete(dir, true);
        }
    }
}
