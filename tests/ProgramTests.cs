/*
 * Runs each built program as a child process in its own temporary working directory, then checks
 * what it printed and which files it left behind. NewWorkDir makes the directory and copies in any
 * shipped data files. Run starts the program there, feeds it keystrokes and returns its standard
 * output, failing the test if the program takes over a minute or exits with a nonzero code. Each
 * test deletes its directory at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    // Each test starts a built program as its user does, in a fresh working directory that holds
    // any data file the program ships.
    public class ProgramTests
    {
        /// <summary>
        /// Each name is a path relative to the test output folder, and the copy keeps the same name
        /// in the new directory.
        /// </summary>
        static string NewWorkDir(params string[] shipped)
        {
            string dir = Directory.CreateTempSubdirectory("proofs").FullName;
            foreach (string name in shipped)
                File.Copy(Path.Combine(AppContext.BaseDirectory, name), Path.Combine(dir, name));
            return dir;
        }

        // With keys, the program runs under a pseudo-terminal, so that Console.ReadKey can read them.
        static string Run(string dll, string dir, string keys = null)
        {
            string path = Path.Combine(AppContext.BaseDirectory, dll);
            // script -c runs the command under a pseudo-terminal, -q suppresses its messages, -e
            // makes it return the child's exit code so the ExitCode check still applies, and
            // /dev/null discards the session log.
            ProcessStartInfo start = keys == null
                ? new ProcessStartInfo("dotnet", new[] { path })
                : new ProcessStartInfo("script", new[] { "-qec", "dotnet \"" + path + "\"", "/dev/null" });
            start.WorkingDirectory = dir;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.StandardOutputEncoding = Encoding.UTF8;
            using (Process process = Process.Start(start))
            {
                // Stdin is closed even when no keys are given, so a program that reads input sees
                // end of input instead of waiting.
                process.StandardInput.Write(keys ?? "");
                process.StandardInput.Close();
                // Reading all output before waiting keeps the child from blocking on a full output
                // pipe.
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000), dll + " did not exit");
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        [Fact]
        public void Files_RunsTwiceAndLeavesOnlyEmptyFolder3()
        {
            string dir = NewWorkDir();
            Run("001_Files.dll", dir);
            // The second run starts from the first run's leftovers, so the asserts check that a
            // rerun succeeds and converges to the same state.
            Run("001_Files.dll", dir);

            Assert.Equal(new[] { Path.Combine(dir, "3") }, Directory.GetDirectories(dir));
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(dir, "3")));
            Assert.Equal(new[] { Path.Combine(dir, "zalvevia.1") }, Directory.GetFiles(dir));
            Assert.Equal(new DateTime(2005, 12, 6), File.GetCreationTime(Path.Combine(dir, "zalvevia.1")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Gzip_RestoresDocumentAndReplacesOldCopy()
        {
            string dir = NewWorkDir("1.doc");
            byte[] original = File.ReadAllBytes(Path.Combine(dir, "1.doc"));
            Run("002_gzip.dll", dir);
            // The second run finds 2.doc and 1.doc.gzip already present and must overwrite them
            // without failing.
            Run("002_gzip.dll", dir);

            Assert.Equal(original, File.ReadAllBytes(Path.Combine(dir, "2.doc")));
            // The archive is decompressed here so it can be compared byte for byte with the
            // shipped document.
            using (FileStream gzip = File.OpenRead(Path.Combine(dir, "1.doc.gzip")))
            using (GZipStream unzipped = new GZipStream(gzip, CompressionMode.Decompress))
            using (MemoryStream restored = new MemoryStream())
            {
                unzipped.CopyTo(restored);
                Assert.Equal(original, restored.ToArray());
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Text00_PrintsNumberAndPageName()
        {
            string dir = NewWorkDir();
            // The exact match includes the Unix "\n" line endings and allows no other output.
            Assert.Equal("123\nalternate-1\n", Run("003_text00.dll", dir));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Part_ShowsEachDemoAndLeavesDemo4Document()
        {
            string dir = NewWorkDir();
            // Four keystrokes are queued for the program's ReadKey pauses between demos.
            string output = Run("004_part.dll", dir, "abcd");

            Assert.Contains("<books><book><title>Demo 1</title><author>myAuthor</author><price>10.0</price></book></books>", output);
            Assert.Contains("<book><title>Demo 2</title><price>5.95</price><pages>290</pages></book>", output);
            Assert.Contains("<book><title>Demo 2</title><price>125.05</price><pages>290</pages></book>", output);
            // demo3 shows the document as built and as read back from products.txt.
            Assert.Equal(2, Regex.Matches(output, "<product id=\"1001\">\\s*<productName>Gourmet Coffee / Ну дуже файна кава </productName>\\s*<productPrice>0.99</productPrice>").Count);
            Assert.Matches("ATTRIBUTE: 1001\\s+<productName>\\s+VALUE: Coffee\\s+<productPrice>\\s+VALUE: 0.99", output);

            // The file read back reflects the program's last edit, which replaced the long product
            // name with Coffee.
            string products = File.ReadAllText(Path.Combine(dir, "products.txt"));
            Assert.Contains("<productName>Coffee</productName>", products);
            Assert.DoesNotContain("Gourmet", products);
            Directory.Delete(dir, true);
        }
    }
}
