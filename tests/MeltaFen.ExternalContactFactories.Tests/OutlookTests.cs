using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeltaFen.ExternalContactFactories;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using Xunit;

namespace MeltaFen.ExternalContactFactories.Tests
{
    // What the import and export windows ask about Outlook before offering it: its version and the
    // stores an import can read.
    public class OutlookTests
    {
        [Fact]
        public void StoresAreListedByTheIdAnImportTakesWithTheirFileAndName()
        {
            string file = Path.Combine(Path.GetTempPath(), "archive.pst");
            new Application().GetNamespace("MAPI").AddStore(file);

            Dictionary<string, string[]> stores = Utilities.OutlookStores;

            Assert.All(stores, entry => Assert.Equal(entry.Key, entry.Value[0]));
            Assert.Contains(stores.Values, store => store[1] == null && store[2] == "Personal Folders");
            Assert.Equal(new[] { "archive" }, stores.Values.Where(store => store[1] == file).Select(store => store[2]));
        }

        [Fact]
        public void OutlookVersionIsTheMajorVersionOutlookIsRegisteredUnder()
        {
            Assert.Null(Registry.ClassesRoot.OpenSubKey("Outlook.Application"));
            try
            {
                Assert.Equal("0", Utilities.GetOutlookVersion());
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"Outlook.Application\CurVer"))
                {
                    key.SetValue(null, "Outlook.Application.12");
                    Assert.Equal("12", Utilities.GetOutlookVersion());
                    key.SetValue(null, "Outlook.Application");
                    Assert.Equal("0", Utilities.GetOutlookVersion());
                }
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree("Outlook.Application", false);
            }
        }
    }
}
