/*
 * Runs a fixed sequence of file-system exercises from the working directory. Main first makes sure
 * a "tmp" folder and a "zalvevia.1" file exist, then calls three demos. Stream_Demo writes binary
 * and text files under tmp and reads them back. FileAndDir_Demo copies, moves and deletes those
 * files and probes directories and attributes. Additional_Demo inspects drives and paths, then
 * deletes tmp with everything in it. Results stay in locals and are never printed.
 */
using System;
using System.IO;
using System.Text;

namespace Files {
    class Program {
        static void Main(string[] args) {
            if (! Directory.Exists("tmp")) 
                Directory.CreateDirectory("tmp");
            if (! File.Exists("zalvevia.1"))
                File.Create("zalvevia.1").Close();

            // Order matters: FileAndDir_Demo copies and moves the .bin files written here, and
            // Additional_Demo removes tmp, so it must run last.
            Stream_Demo();
            FileAndDir_Demo();
            Additional_Demo();
        }

        static void Stream_Demo() {
            byte[] data = new byte[] { 1, 36, 0, 0, 0, 255, 0, 0, 0, 0 };

            FileStream f0 = File.Create("tmp/zalvevia1.bin");
            f0.Write(data, 0, data.Length);
            f0.Close();
            f0 = File.Open("tmp/zalvevia1.bin", FileMode.Open);
            // The buffer is sized from the stream length, 10 bytes after the write above, so one
            // Read fills it.
            byte[] fileContent = new byte[f0.Length];
            f0.Read(fileContent, 0, (int)f0.Length);
            f0.Close();

            FileStream f1 = File.Open("tmp/zalvevia2.bin", FileMode.OpenOrCreate);
            BinaryWriter bw = new BinaryWriter(f1);
            // Each BinaryWriter.Write(int) emits 4 little-endian bytes, so the 11 values 0 to 10
            // take 44 bytes.
            for (int i = 0; i < 11; i++)
                bw.Write(i);
            bw.Close();
            f1.Close();

            FileStream f2 = File.Open("tmp/zalvevia2.bin", FileMode.Open);
            BinaryReader br = new BinaryReader(f2);
            for (int i = 0; i < 11; i++) {
                // Reads the same 11 values back in order, each call consuming 4 bytes.
                int n = br.ReadInt32();
            }
            br.Close();
            f2.Close();

            FileStream fs_w = new FileStream("tmp/zalvevia1.txt", FileMode.OpenOrCreate);
            string s = "*** The next test of filestream  Перевірка запису тексту";
            // GetBytes returns only the encoded text; the true flag concerns the preamble, which
            // GetBytes never includes, so no BOM is written.
            byte[] w1 = new UTF8Encoding(true).GetBytes(s);
            byte[] w2 = new UTF8Encoding(true).GetBytes("+++++++++++++");
            fs_w.Write(w1, 0, w1.Length);
            fs_w.Seek(10, SeekOrigin.Begin); // 10 bytes !!!!
            // "*** The ne" fills bytes 0 to 9, so these three bytes replace "xt " and the text
            // reads "*** The ne+++test...".
            fs_w.Write(w2, 0, 3);
            fs_w.Close();

            FileStream fs_r = new FileStream("tmp/zalvevia1.txt", FileMode.Open);
            byte[] fileContentBts = new byte[fs_r.Length];
            fs_r.Read(fileContentBts, 0, (int)fs_r.Length);
            System.Text.Decoder d = Encoding.UTF8.GetDecoder();
            char[] decodedChars = new char[100];
            // Each Cyrillic letter is two bytes in UTF-8 but decodes to one char; the 56 chars
            // written above fit the 100-char buffer.
            d.GetChars(fileContentBts, 0, (int)fs_r.Length, decodedChars, 0);

            char[] ucs2Chars = new UTF8Encoding(true).GetChars(fileContentBts);
            string ucs2Str = new string(ucs2Chars);
            fs_r.Close();

            StreamWriter sw = new StreamWriter("tmp/zalvevia2.txt", false, Encoding.UTF8);
            int a1 = 1030;
            double a2 = 123.456;
            sw.Write(a1);
            sw.Write("\n");
            sw.Write(a2);
            sw.Write("\n");
            sw.Write(" test of string (Приклад рядка)\n");
            sw.Close();

            StreamReader sr = new StreamReader("tmp/zalvevia2.txt", Encoding.UTF8);
            // Each ReadLine stops at "\n", so the three calls return "1030", the double's text and
            // " test of string (Приклад рядка)"; only the last stays in var_string.
            string var_string = sr.ReadLine();
            var_string = sr.ReadLine();
            var_string = sr.ReadLine();
            sr.Close();

            var ecs = Encoding.GetEncodings();
            // The using block disposes the writer, which flushes and closes the file even if a
            // write throws.
            using(StreamWriter outputFile = new StreamWriter("tmp/zalvevia3.txt")) {
                outputFile.Write("This is the ");
                outputFile.WriteLine("header for the file.");
                outputFile.WriteLine("-------------------");
                outputFile.Write("The date is: ");
                outputFile.WriteLine(DateTime.Now);
            }
        }

        static void FileAndDir_Demo() {
            // Copy, Move, Delete

            if (File.Exists("tmp/zalvevia1.0")) File.Delete("tmp/zalvevia1.0");
            // File.Copy throws when the target exists, hence the delete just above; removing the
            // source leaves only the copy.
            File.Copy("tmp/zalvevia1.bin", "tmp/zalvevia1.0");
            File.Delete("tmp/zalvevia1.bin");

            if (File.Exists("tmp/zalvevia2.0")) File.Delete("tmp/zalvevia2.0");
            File.Move("tmp/zalvevia2.bin", "tmp/zalvevia2.0");

            // Directory info
            string curDir       = Directory.GetCurrentDirectory();
            // These listings use the root of the current path, such as "C:\" on Windows, not the
            // working directory itself.
            string[] filesInDir = Directory.GetFiles(Path.GetPathRoot(curDir));
            string[] subDirs    = Directory.GetDirectories(Path.GetPathRoot(curDir));
            string[] entris     = Directory.GetFileSystemEntries(Path.GetPathRoot(curDir));


            // Create directory
            if (Directory.Exists("3")) Directory.Delete("3");
            Directory.CreateDirectory("2");
            // Directory.Move throws when "3" already exists, which is why a leftover "3" is
            // deleted first.
            Directory.Move("2", "3");

            // Relative paths now resolve inside "3", so "zalvevia" is created there and the
            // listing below sees it.
            Directory.SetCurrentDirectory("3");
            FileStream f = File.Create("zalvevia");
            f.Close();
            filesInDir = Directory.GetFiles(Directory.GetCurrentDirectory());
            File.Delete("zalvevia");

            // Going back to the parent makes "zalvevia.1" resolve again in the original folder.
            Directory.SetCurrentDirectory("..");

            filesInDir = Directory.GetFiles(Directory.GetCurrentDirectory());
            // Main creates "zalvevia.1" first, so the working directory always holds a file here.
            string fileName = Path.GetFileName(filesInDir[0]);
            string ext      = Path.GetExtension(filesInDir[0]);
            string dirName  = Path.GetDirectoryName(filesInDir[0]);
            dirName = Path.GetTempPath();
            // GetTempFileName creates an empty, uniquely named file in the temp folder and returns
            // its full path, replacing the folder path stored just before.
            dirName = Path.GetTempFileName();

            // "zalvevia.1" is created by Main when the working directory lacks it.
            File.SetCreationTime("zalvevia.1", new DateTime(2005, 12, 6));
            File.SetAttributes("zalvevia.1", FileAttributes.Hidden);
            File.SetAttributes("zalvevia.1", FileAttributes.System);
            // Each SetAttributes call replaces the whole attribute set rather than adding to it,
            // so only Hidden | System remains.
            File.SetAttributes("zalvevia.1", FileAttributes.Hidden | FileAttributes.System);

            FileInfo fInfo = new FileInfo("zalvevia.1");

            FileAttributes attr = fInfo.Attributes;
            DateTime fCreation = fInfo.CreationTimeUtc;
            string ext1 = fInfo.Extension;
            long fileLength = fInfo.Length;
        }

        static void Additional_Demo() {
            var drives = DriveInfo.GetDrives();

            string fPath = "//c://tmp//test//My File.demo.txt";
            // The last separator and the last dot decide the split, giving "My File.demo.txt",
            // then "My File.demo" and ".txt".
            string fileName = Path.GetFileName(fPath);
            string fNameWithoutExt = Path.GetFileNameWithoutExtension(fPath);
            string ext = Path.GetExtension(fPath);

            DirectoryInfo dirInfo = new DirectoryInfo(Directory.GetCurrentDirectory() + "//tmp");
            FileInfo [] fInfo = dirInfo.GetFiles();
            // The recursive delete removes tmp and every file the demos left in it; Main recreates
            // the folder on the next run.
            dirInfo.Delete(true);

        }
    }
}
