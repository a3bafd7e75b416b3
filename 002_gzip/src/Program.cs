/*
 * Compresses a file into a ".gzip" copy beside it, then expands that copy into a second file,
 * streaming both ways through GZipStream. Main must call zip first, because unzip reads the file
 * zip writes.
 */
using System.IO;
using System.IO.Compression;

namespace gzip
{
    class Program
    {
        static void Main(string[] args)
        {
            zip("1.doc");
            unzip("1.doc.gzip", "2.doc");
        }

        static void zip(string fileName)
        {
            using (FileStream sourceFile = new FileStream(fileName, FileMode.Open))
            {
                using (FileStream gzip = new FileStream(fileName + ".gzip", FileMode.Create))
                {
                    // With leaveOpen false, disposing this stream also closes gzip, and disposal
                    // is what flushes the last compressed data.
                    using (GZipStream CompressionStream = new GZipStream(gzip, CompressionMode.Compress, false))
                    {
                        sourceFile.CopyTo(CompressionStream);
                    }
                }
            }
        }

        static void unzip(string fileName, string fileout)
        {
            // Deleting first lets FileMode.CreateNew succeed on reruns, which would otherwise
            // throw when the output already exists.
            if (File.Exists(fileout)) File.Delete(fileout);
            using (FileStream sourceFile = new FileStream(fileName, FileMode.Open))
            {
                using (FileStream outFile = new FileStream(fileout, FileMode.CreateNew))
                {
                    using (GZipStream CompressionStream = new GZipStream(sourceFile, CompressionMode.Decompress))
                    {
                        CompressionStream.CopyTo(outFile);
                    }
                }
            }
        }
    }
}
