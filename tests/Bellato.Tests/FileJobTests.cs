using System.Drawing;
using System.IO;
using Xunit;

namespace Bellato.Tests
{
    public class FileJobTests
    {
        [Fact]
        public void NewImageOpensAnUntitledWindowOfTheChosenSize()
        {
            Form1 form = Ui.Start();
            Ui.Ok<FormDlg_New>(d => { d.NewType = 0; d.NewWidth = 40; d.NewHeight = 30; d.Color1 = Color.Red; });
            Ui.Click(form, "toolStripMenuItem_New");
            FormChild child = Ui.Child(form);
            Assert.Equal(new Size(40, 30), child.BitmapSize);
            Assert.Equal(Color.Red.ToArgb(), child.ImageBitmap.GetPixel(5, 5).ToArgb());
            Assert.Equal("", child.ImageFileName);
            Ui.Close(form);
        }

        [Fact]
        public void OpenLoadsEachChosenFile()
        {
            string dir = Ui.TempDir();
            string a = Ui.SavePattern(dir, "a.png", 20, 10);
            string b = Ui.SavePattern(dir, "b.png", 8, 6);
            Form1 form = Ui.Start();
            Ui.FileDialog(a, b);
            Ui.Click(form, "toolStripMenuItem_Open");
            Assert.Equal(2, form.MdiChildren.Length);
            Ui.Close(form);
        }
    }
}
