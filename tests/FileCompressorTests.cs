/*
 * Checks FileCompressor on files written to fresh temporary folders. Unpacked files must match the
 * originals byte for byte, and an archive whose first byte is altered must make Decompress throw
 * ApplicationException.
 */
using System;
using System.IO;
using RFID.RFIDInterface;
using Xunit;

public class FileCompressorTests
{
    [Fact]
    public void FilesComeBackByteForByte()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string unpacked = Directory.CreateDirectory(Path.Combine(dir, "unpacked")).FullName;
        // This is 1,053,576 random bytes from seed 1, so each run packs the same data alongside a
        // 3-byte file.
        byte[] large = new byte[(1 << 20) + 5000];
        new Random(1).NextBytes(large);
        byte[] small = { 1, 2, 3 };
        File.WriteAllBytes(Path.Combine(dir, "large.bin"), large);
        File.WriteAllBytes(Path.Combine(dir, "small.bin"), small);
        string archive = Path.Combine(dir, "archive");

        FileCompressor.Compress(archive, false, Path.Combine(dir, "large.bin"), Path.Combine(dir, "small.bin"));
        FileCompressor.Decompress(archive, unpacked);

        Assert.Equal(large, File.ReadAllBytes(Path.Combine(unpacked, "large.bin")));
        Assert.Equal(small, File.ReadAllBytes(Path.Combine(unpacked, "small.bin")));
    }

    [Fact]
    public void DamagedHeaderSignatureThrows()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllBytes(Path.Combine(dir, "file.bin"), new byte[] { 7, 8, 9 });
        string archive = Path.Combine(dir, "archive");
        FileCompressor.Compress(archive, false, Path.Combine(dir, "file.bin"));
        byte[] bytes = File.ReadAllBytes(archive);
        // XOR with 0xFF flips all eight bits, so the first byte surely differs from what Compress
        // wrote.
        bytes[0] ^= 0xFF;
        File.WriteAllBytes(archive, bytes);

        Assert.Throws<ApplicationException>(() => FileCompressor.Decompress(archive, Directory.CreateTempSubdirectory().FullName));
    }
}
