/*
 * Tests the profile read and write helpers of CsWin32 against an INI file in a temporary folder of
 * its own for each test. xUnit builds a new instance of the class for every test, so the
 * constructor creates a fresh folder and Dispose deletes it with its contents, and no two tests
 * share a file. Each test writes with CsWriteProfile and reads back with CsGetProfile, whose third
 * argument is the default. The tests expect section and key names to match without regard to case,
 * and a missing file, section or key, or a value of the wrong type, to give the default. They also
 * expect rewriting a key to replace its line rather than add another.
 */
using System;
using System.IO;
using Xunit;
using Zalmevio.Win32;

namespace Bellato.Tests
{
    public class CsWin32Tests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no dashes) makes the folder name unique, so
        /// repeated or parallel runs do not collide.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "bellato-ini-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Only a path: the file does not exist until the first write, which the missing-file case
        /// relies on.
        /// </summary>
        private string Ini => Path.Combine(m_dir, "Bellato.ini");

        public CsWin32Tests() { Directory.CreateDirectory(m_dir); }
        public void Dispose() { Directory.Delete(m_dir, true); }

        [Fact]
        public void EachOverloadReadsBackWhatWasWritten()
        {
            CsWin32.CsWriteProfile("Location", "Xpos", -120, Ini);
            CsWin32.CsWriteProfile("Option", "InitialOpenFolder", "/home/ユーザー/画像", Ini);
            CsWin32.CsWriteProfile("Option", "CmnPathName", "", Ini);
            CsWin32.CsWriteProfile("Option", "BuiltInClipBoard", true, Ini);
            CsWin32.CsWriteProfile("ShowStrip", "Draw", false, Ini);

            // The section and key are read in a different case from how they were written
            // ("location", "XPOS"). This checks that lookup ignores case and that the negative
            // sign survives.
            Assert.Equal(-120, CsWin32.CsGetProfile("location", "XPOS", 0, Ini));
            Assert.Equal("/home/ユーザー/画像", CsWin32.CsGetProfile("Option", "InitialOpenFolder", "x", Ini));
            // An empty value written must read back as empty, not as the default "x".
            Assert.Equal("", CsWin32.CsGetProfile("Option", "CmnPathName", "x", Ini));
            Assert.True(CsWin32.CsGetProfile("Option", "BuiltInClipBoard", false, Ini));
            Assert.False(CsWin32.CsGetProfile("ShowStrip", "Draw", true, Ini));
        }

        [Fact]
        public void MissingFileSectionOrKeyGivesTheDefault()
        {
            // Read before any write, while the INI file does not exist yet.
            Assert.Equal(800, CsWin32.CsGetProfile("Location", "Xsize", 800, Ini));
            CsWin32.CsWriteProfile("Option", "SaveJPEG_Quality", 70, Ini);
            // The file now exists but has no [Parameter] section.
            Assert.Equal("0,0,0", CsWin32.CsGetProfile("Parameter", "SyringColor", "0,0,0", Ini));
            // The [Option] section exists but this key does not.
            Assert.True(CsWin32.CsGetProfile("Option", "NoqueryMdiClose", true, Ini));
            CsWin32.CsWriteProfile("Option", "SaveTIFF_Compress", "zip", Ini);
            // The stored text "zip" is not an integer, so the int overload gives back its default,
            // 1.
            Assert.Equal(1, CsWin32.CsGetProfile("Option", "SaveTIFF_Compress", 1, Ini));
        }

        [Fact]
        public void RewritingOneKeyKeepsTheOtherSectionsAndKeys()
        {
            CsWin32.CsWriteProfile("Location", "Xpos", 10, Ini);
            CsWin32.CsWriteProfile("Location", "Ypos", 20, Ini);
            CsWin32.CsWriteProfile("Parameter", "NewWidth", 512, Ini);
            // Xpos is rewritten after another section was added, and then a new key is added to
            // the first section.
            CsWin32.CsWriteProfile("Location", "Xpos", 30, Ini);
            CsWin32.CsWriteProfile("Location", "Xsize", 640, Ini);

            Assert.Equal(30, CsWin32.CsGetProfile("Location", "Xpos", 0, Ini));
            Assert.Equal(20, CsWin32.CsGetProfile("Location", "Ypos", 0, Ini));
            Assert.Equal(640, CsWin32.CsGetProfile("Location", "Xsize", 0, Ini));
            Assert.Equal(512, CsWin32.CsGetProfile("Parameter", "NewWidth", 0, Ini));
            // Reads the raw file: exactly one line starts with "Xpos=", so the rewrite replaced
            // the entry and did not append a second one.
            Assert.Single(File.ReadAllLines(Ini), l => l.StartsWith("Xpos="));
        }

        [Fact]
        public void StrlenCountsTheCharacters()
        {
            Assert.Equal(3, CsWin32.CsStrlen("ABC"));
        }
    }
}
