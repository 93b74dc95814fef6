/*
 * Checks that opening the comparison settings dialog and saving it keeps a user-chosen colour. A
 * non-default colour is saved to the rules file, loaded into the dialog, saved back through the
 * private SaveSetting and then read from the FileColorSet singleton. The file's earlier bytes are
 * restored afterwards, or the file is deleted if it did not exist, and the colour is reset to
 * black.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QuadaNor;
using Xunit;

namespace QuadaNor.Tests
{
    [Collection("QuadaNor")]
    public class SettingsTests
    {
        [Fact]
        public void ColourSettings_OpenedAndSaved_KeepTheUserColours()
        {
            string file = Path.Combine(Application.StartupPath, "Rules", "FileColorSet.nfb");
            byte[] saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            FileColorSet.getInstance().FontColor_Nochange2 = Color.Green;
            FileColorSet.Save();
            try
            {
                using (FileCompareSet dialog = new FileCompareSet())
                {
                    dialog.ColorSetLoad();
                    typeof(FileCompareSet).GetMethod("SaveSetting", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
                }
                Assert.Equal(Color.Green.ToArgb(), FileColorSet.getInstance().FontColor_Nochange2.ToArgb());
            }
            finally
            {
                FileColorSet.getInstance().FontColor_Nochange2 = Color.Black;
                if (saved != null) File.WriteAllBytes(file, saved); else File.Delete(file);
            }
        }
    }
}
