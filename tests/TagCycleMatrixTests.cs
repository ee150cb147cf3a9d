/*
 * Feeds TagCycleMatrix one AddTagCycle call per read and checks its mean and EMA, its dropping of
 * old cycles and its argument checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RFID.RFIDInterface;
using Xunit;

public class TagCycleMatrixTests
{
    [Fact]
    public void MeanAndEmaOfReadsPerCycle()
    {
        TagCycleMatrix matrix = new TagCycleMatrix(3);
        int[] reads = { 2, 4, 0, 6, 2 };
        for (int cycle = 0; cycle < reads.Length; cycle++)
            for (int read = 0; read < reads[cycle]; read++)
                matrix.AddTagCycle("A", cycle);

        // Cycles 0-2 hold 2, 4 and 0 reads, so the mean is 6 / 3 = 2.
        Assert.Equal(2, matrix.GetMeanReadsPerCycle("A", 2).Mean);
        // The expected EMAs fit alpha 2/(3+1) = 0.5 seeded with that mean of 2: 0.5*6 + 0.5*2 = 4,
        // then 0.5*2 + 0.5*4 = 3.
        Assert.Equal(4, matrix.GetEMAReadsPerCycle("A", 3).EMA.Value);
        Assert.Equal(3, matrix.GetEMAReadsPerCycle("A", 4).EMA.Value);

        // AddTagCycle returns the cycle's entry, so one more read brings cycle 4 from 2 to 3
        // reads. That gives an EMA of 0.5*3 + 0.5*4 = 3.5 and a mean of 15 / 5 = 3.
        Assert.Equal(3, matrix.AddTagCycle("A", 4).Reads);
        Assert.Equal(3.5, matrix.GetEMAReadsPerCycle("A", 4).EMA.Value);
        Assert.Equal(3, matrix.GetMeanReadsPerCycle("A", 4).Mean);
    }

    [Fact]
    public void OldestCyclesAreDroppedWithoutLosingTheMean()
    {
        TagCycleMatrix matrix = new TagCycleMatrix(9);
        for (int cycle = 0; cycle < 40; cycle++)
            matrix.AddTagCycle("A", cycle);

        // Cycle 39's mean is 40 / 40 = 1 although only cycles 13-39 remain, so reads of dropped
        // cycles still count.
        Assert.Equal(1, matrix.GetMeanReadsPerCycle("A", 39).Mean);
        List<int> cycles = new List<int>();
        matrix.DumpData(entry => cycles.Add(entry.Cycle.Value));
        Assert.Equal(Enumerable.Range(13, 27), cycles);
        Assert.Throws<ArgumentOutOfRangeException>(() => matrix.GetMeanReadsPerCycle("A", 5));

        matrix.Clear();
        cycles.Clear();
        matrix.DumpData(entry => cycles.Add(entry.Cycle.Value));
        Assert.Empty(cycles);
    }

    [Fact]
    public void InvalidRequestsThrow()
    {
        TagCycleMatrix matrix = new TagCycleMatrix(3);
        Assert.Throws<ArgumentNullException>(() => matrix.AddTagCycle(null, 0));
        Assert.Throws<ArgumentNullException>(() => matrix.GetMeanReadsPerCycle("", 0));
        Assert.Throws<ArgumentNullException>(() => matrix.GetEMAReadsPerCycle(null, 5));
        Assert.Throws<ArgumentOutOfRangeException>(() => matrix.GetEMAReadsPerCycle("A", 2));
        Assert.Throws<ArgumentOutOfRangeException>(() => matrix.GetMeanReadsPerCycle("A", -2));
        Assert.Throws<ArgumentOutOfRangeException>(() => matrix.GetEMAReadsPerCycle("A", -2));
    }
}
