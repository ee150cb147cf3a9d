/*
 * Exercises the library once against an in-process Linkage. A radio mode is stored and then loaded
 * back through the same Linkage. Two tags' reads feed one TagCycleMatrix, and one singulation word
 * is decoded. The files after OUTDIR are packed into OUTDIR/files.cmp and unpacked into
 * OUTDIR/unpacked. The load must follow the store, because only the Linkage's own state carries
 * the mode between them.
 */
using System;
using System.IO;
using RFID.RFIDInterface;

namespace Example
{
    /// <summary>
    /// Uses each part of the library once: the radio operation mode, reads per cycle, an inventory
    /// round's singulation parameters and the file compressor.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // OUTDIR plus at least one file are needed; with fewer arguments only the usage line
            // is printed.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Example OUTDIR FILE...");
                return;
            }

            rfid.Linkage transport = new rfid.Linkage();
            Source_RadioOperationMode mode = new Source_RadioOperationMode(rfid.Constants.RadioOperationMode.CONTINUOUS);
            Console.WriteLine("store CONTINUOUS: {0}", mode.store(transport, 0));
            // This one is built without a mode, and Linkage starts in NONCONTINUOUS, so a printed
            // CONTINUOUS shows the value came back from the reader.
            Source_RadioOperationMode loaded = new Source_RadioOperationMode();
            Console.WriteLine("load: {0}, radio operation mode {1}", loaded.load(transport, 0), loaded.RadioOperationMode);

            TagCycleMatrix matrix = new TagCycleMatrix(3);
            // Rows are TAG0 and TAG1 and columns are cycles 0-4; a 0 makes no AddTagCycle call.
            // TAG0's cycle-4 mean is (2+4+0+6+2)/5 = 2.8.
            int[,] reads = { { 2, 4, 0, 6, 2 }, { 1, 1, 3, 1, 1 } };
            for (int cycle = 0; cycle < 5; cycle++)
                for (int tag = 0; tag < 2; tag++)
                    for (int read = 0; read < reads[tag, cycle]; read++)
                        matrix.AddTagCycle("TAG" + tag, cycle);
            foreach (string tag in new[] { "TAG0", "TAG1" })
                Console.WriteLine("{0} cycle 4: mean {1} reads per cycle, EMA {2}", tag,
                    matrix.GetMeanReadsPerCycle(tag, 4).Mean, matrix.GetEMAReadsPerCycle(tag, 4).EMA.Value);

            InventoryRound round = new InventoryRound();
            round.singulationParameters = 0x0300A5A7;
            Console.WriteLine("round {0}: inventoried flag {1}, Q {2}, slot {3}, retry {4}", round.SingulationParametersString,
                round.InventoriedFlag, round.CurrentQValue, round.CurrentSlot, round.CurrentRetry);

            string outDir = args[0];
            string unpacked = Path.Combine(outDir, "unpacked");
            Directory.CreateDirectory(unpacked);
            string archive = Path.Combine(outDir, "files.cmp");
            string[] files = args[1..];
            FileCompressor.Compress(archive, false, files);
            Console.WriteLine("packed {0} file(s) into {1} ({2} bytes)", files.Length, archive, new FileInfo(archive).Length);
            FileCompressor.Decompress(archive, unpacked);
            foreach (string file in files)
            {
                string copy = Path.Combine(unpacked, Path.GetFileName(file));
                Console.WriteLine("unpacked {0} ({1} bytes)", copy, new FileInfo(copy).Length);
            }
        }
    }
}
