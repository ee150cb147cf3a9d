/*
 * Packs one or more files into a single archive of separately gzipped blocks and unpacks it again.
 * Compress splits each input into pieces of at most 1 MiB and gzips each piece on its own. It
 * writes each piece after a 512-byte header holding a signature, the piece's number within its
 * file, its compressed length and the source path. Decompress reads header and block pairs until
 * the archive ends, inflating each block and creating or appending to a file of the header's bare
 * name in the target directory. Header values pass through static fields of BlockHeader, so
 * SetHeaderValues must run just before Buffer is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.IO.Compression;

namespace RFID.RFIDInterface
{
    /// <summary>
    /// Utility class for compressing and decompressing files.  Solves the
    /// problem of being unable to add more data to the file by compressing
    /// it in blocks and storing those blocks in a single file.  Note that if
    /// you decompress a file produced by Compress with a gzip or similar
    /// application it will be unable to decompress sequential compression blocks.
    /// </summary>
    public static class FileCompressor
    {
        /// <summary>
        /// Builds and parses the 512-byte block header; all its state is static and shared by every
        /// Compress and Decompress call in the process.
        /// </summary>
        private static class BlockHeader
        {
            /// <summary>
            /// Every header takes exactly 512 bytes: a 16-byte signature, three 4-byte ints, then
            /// the file name, one byte per char. A name with a char above 255 is stored as UTF-8
            /// instead, its length negated. That leaves 484 bytes for the name.
            /// </summary>
            public const int BLOCK_HEADER_SIZE = 512;
            /// <summary>
            /// The 16 bytes of a fixed Guid open each header; the Buffer setter rejects any header
            /// that doesn't start with them.
            /// </summary>
            public static readonly byte[] Signature = new Guid("5D90E16D-3656-4a2c-A659-94F565C95D15").ToByteArray();
            public static int BlockNumber;
            public static int BlockSize;
            public static string FileName;

            public static void SetHeaderValues(int block, int dataLength, string filename)
            {
                BlockNumber = block;
                BlockSize = dataLength;
                FileName = filename;
            }

            public static byte[] Buffer
            {
                get
                {
                    byte[] bfr = new byte[BLOCK_HEADER_SIZE];
                    bfr.Initialize();
                    int ptr = 0;
                    Signature.CopyTo(bfr, ptr);
                    ptr += Signature.Length;

                    BitConverter.GetBytes(BlockNumber).CopyTo(bfr, ptr);
                    ptr += sizeof(int);

                    BitConverter.GetBytes(BlockSize).CopyTo(bfr, ptr);
                    ptr += sizeof(int);

                    // Picks the name encoding. "log.bin" has no char above 255, so it is stored as
                    // 7 Latin-1 bytes with length 7. A name holding 'Ω' (937) goes out as UTF-8
                    // with a negative length, such as -2 for "Ω" alone.
                    bool utf8 = FileName.Any(ch => ch > 255);
                    byte[] name = utf8 ? Encoding.UTF8.GetBytes(FileName) : Encoding.Latin1.GetBytes(FileName);
                    BitConverter.GetBytes(utf8 ? -name.Length : name.Length).CopyTo(bfr, ptr);
                    ptr += sizeof(int);
                    // The name must fit in the 484 bytes after the fixed fields, or CopyTo throws;
                    // unused bytes stay zero.
                    name.CopyTo(bfr, ptr);
                    return bfr;
                }
                set
                {
                    for (int i = 0; i < Signature.Length; i++)
                        if (Signature[i] != value[i])
                            throw new ApplicationException("Unabled to access the correct page header");
                    int ptr = Signature.Length;

                    BlockNumber = BitConverter.ToInt32(value, ptr);
                    ptr += sizeof(int);

                    BlockSize = BitConverter.ToInt32(value, ptr);
                    ptr += sizeof(int);

                    // A negative length means the name was stored as UTF-8, and its byte count is
                    // the negated value.
                    int fileNameLength = BitConverter.ToInt32(value, ptr);
                    ptr += sizeof(int);
                    FileName = fileNameLength < 0 ? Encoding.UTF8.GetString(value, ptr, -fileNameLength)
                        : Encoding.Latin1.GetString(value, ptr, fileNameLength);
                }
            }
        }

        /// <summary>
        /// Round-trips ten temp files of 1025 to 10239 random bytes. The archive keeps full paths,
        /// and Decompress writes bare names into the temp directory, so the files are rewritten in
        /// place.
        /// </summary>
        public static void Test()
        {
            List<string> files = new List<string>(10);
            for (int i = 0; i < 10; i++)
                files.Add(Path.GetTempFileName());
            Random rand = new Random();
            foreach (string file in files)
            {
                byte[] bytes = new byte[rand.Next(1025, 10240)];
                rand.NextBytes(bytes);
                File.WriteAllBytes(file, bytes);
            }

            string tmp = Path.GetTempFileName();
            Compress(tmp, false, files.ToArray());
            Decompress(tmp, Path.GetTempPath());
        }

        public static void test2()
        {
            string cmp = Path.GetTempFileName();

            Compress(cmp, false,
              @"C:\Documents and Settings\testuser\Local Settings\Temp\New Folder\test1A1");
            Decompress(cmp, Path.GetTempPath());
        }

        /// <summary>
        /// Uncompressed bytes per block: a 2.5 MiB file becomes blocks 0 and 1 of 1 MiB each and
        /// block 2 of 0.5 MiB.
        /// </summary>
        private const long MAX_BLOCK_SIZE = 1 << 20; // 1M max per block

        public static void Compress(string outputfile, bool delete, params string[] filenames)
        {
            using FileStream output = File.Open(outputfile,
                FileMode.Create, FileAccess.Write, FileShare.None);
            foreach (string file in filenames)
            {
                FileStream input = File.Open(file, FileMode.Open, FileAccess.Read);
                try
                {
                    int blockNumber = 0;
                    while (input.Position < input.Length)
                    {
                        // Never exceeds what remains of the file, so the last block is usually
                        // shorter. An empty file gives no blocks and leaves no trace in the
                        // archive.
                        int blockSize = (int)Math.Min(MAX_BLOCK_SIZE,
                            input.Length - input.Position);

                        using (MemoryStream tmp = new MemoryStream(blockSize))
                        {
                            using (MemoryStream result = new MemoryStream())
                            {
                                // leaveOpen is true so result can still be read after gzip.Close,
                                // which flushes the gzip trailer; result.Length is only final
                                // after that.
                                GZipStream gzip = new GZipStream(result,
                                    CompressionMode.Compress, true);
                                for (int i = 0; i < blockSize; i++)
                                {
                                    tmp.WriteByte((byte)input.ReadByte());
                                }
                                gzip.Write(tmp.ToArray(), 0, blockSize);
                                gzip.Close();

                                // The header stores the compressed length, which Decompress needs
                                // to know how many bytes follow; block numbers restart at 0 for
                                // each input.
                                BlockHeader.SetHeaderValues(blockNumber++,
                                    (int)result.Length, file);
                                output.Write(BlockHeader.Buffer, 0,
                                    BlockHeader.BLOCK_HEADER_SIZE);

                                output.Write(result.ToArray(), 0, (int)result.Length);
                                result.Close();
                            }
                        }
                    }
                    input.Close();
                }
                finally
                {
                    if (input != null)
                        input.Dispose();
                }
                // After successfully compressing, delete the temp file if requested to do so.
                if (delete)
                    File.Delete(file);
            }
            output.Close();
        }

        public static void Decompress(string filename, string outputDirectory)
        {
            using FileStream input = File.Open(filename, FileMode.Open, FileAccess.Read,
                FileShare.Read);

            byte[] header = new byte[BlockHeader.BLOCK_HEADER_SIZE];
            while (input.Position < input.Length)
            {
                input.Read(header, 0, BlockHeader.BLOCK_HEADER_SIZE);
                BlockHeader.Buffer = header;
                byte[] blockData = new byte[BlockHeader.BlockSize];
                input.Read(blockData, 0, BlockHeader.BlockSize);
                using (MemoryStream mm = new MemoryStream(blockData))
                {
                    using (MemoryStream result = new MemoryStream())
                    {
                        GZipStream gzip = new GZipStream(mm,
                            CompressionMode.Decompress, true);
                        int read;
                        byte[] buffer = new byte[1024];
                        while ((read = gzip.Read(buffer, 0, buffer.Length)) > 0)
                            result.Write(buffer, 0, read);
                        gzip.Close();

                        // Block 0 creates or overwrites the output file and later blocks append,
                        // so a file's blocks must appear in order with 0 first. Two inputs with
                        // the same bare name from different folders end up in one file, the later
                        // overwriting the earlier.
                        if (BlockHeader.BlockNumber == 0)
                        {
                            File.WriteAllBytes(
                                Path.Combine(outputDirectory,
                                Path.GetFileName(BlockHeader.FileName)),
                                result.ToArray());
                        }
                        else
                        {
                            using (FileStream cat = File.OpenWrite(
                                Path.Combine(outputDirectory,
                                Path.GetFileName(BlockHeader.FileName))))
                            {
                                // OpenWrite does not truncate, so the position is moved to the end
                                // to append.
                                cat.Position = cat.Length;
                                cat.Write(result.ToArray(), 0, (int)result.Length);
                                cat.Close();
                            }
                        }
                    }
                }
            }
            input.Close();
        }
    }
}
