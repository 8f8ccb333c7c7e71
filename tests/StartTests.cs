using System.IO;
using System.Windows.Forms;
using ProgramatorII;
using Xunit;

namespace ProgramatorII.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsShippedFilesAndShowsTexts()
        {
            string data = Driver.NewDataDir();
            MainForm mf = Driver.Start(data);
            try
            {
                Assert.Empty(Driver.Messages);
                foreach (string f in new[] { "progvziiconf.xml", "progvziiconfcode.bin", "progvzuser.xml", "progvzbugs.xml" })
                {
                    Assert.True(File.Exists(Path.Combine(data, f)), f);
                }
                Assert.Equal("Soubor", mf.mMain1.Text);
                Assert.Equal("Informace", mf.tbCMain.TabPages[0].Text);
                string info = Driver.Get<RichTextBox>(mf, "rTBInfo").Text;
                Assert.Contains("Programátor VZ - 1.1.0", info);
                Assert.Contains("Vydání konfigurace: 2022-06-01", info);
                Assert.Contains("Verze konfigurace: 1.1", info);
                Assert.True(Driver.Get<CapFlashDriver>(mf, "cCFDriver").capFlashRunning);
            }
            finally
            {
                Driver.Stop(mf);
            }
        }
    }
}
