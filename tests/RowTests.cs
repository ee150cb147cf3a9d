/*
 * Checks derived values of four row classes built with fields set directly. Counts are ending
 * minus starting counters, and rates are per second from millisecond spans. Rates are null without
 * a positive span, and 32-bit firmware deltas wrap around uint.MaxValue.
 */
using RFID.RFIDInterface;
using Xunit;

public class ReaderCommandTests
{
    [Fact]
    public void UniqueSingulationRateIsUniqueTagsPerSecond()
    {
        // 50 unique tags over 2500 ms give 50 / 2.5 = 20; a zero count or a zero span gives null.
        Assert.Equal(20, new ReaderCommand { uniqueTagCount = 50, elapsedTime = 2500 }.UniqueSingulationRate);
        Assert.Null(new ReaderCommand { uniqueTagCount = 0, elapsedTime = 2500 }.UniqueSingulationRate);
        Assert.Null(new ReaderCommand { uniqueTagCount = 50, elapsedTime = 0 }.UniqueSingulationRate);
    }
}

public class ReaderAntennaCycleTests
{
    [Fact]
    public void UnsetCountersGiveNullCounts()
    {
        ReaderAntennaCycle cycle = new ReaderAntennaCycle();
        Assert.Null(cycle.TagCount);
        Assert.Null(cycle.InventoryCycleCount);
        Assert.Null(cycle.InventoryRoundCount);
        Assert.Null(cycle.AntennaCount);
    }

    [Fact]
    public void CountsAndRateComeFromTheCounters()
    {
        ReaderAntennaCycle cycle = new ReaderAntennaCycle
        {
            startingTagCount = 120, endingTagCount = 175, cycleStartTime = 1000, cycleEndTime = 2100,
            cyc_begTime = 4294967290, cyc_endTime = 10
        };
        Assert.Equal(55, cycle.TagCount);
        // 55 tags over 2100 - 1000 = 1100 ms give 55 / 1.1 = 50 per second.
        Assert.Equal(50, cycle.SingulationRate);
        // The counter wraps: 10 - 4294967290 in uint arithmetic is 6 steps up to 0 plus 10 more,
        // so 16.
        Assert.Equal(16u, cycle.Cyc_delta);
    }
}

public class InventoryCycleTests
{
    [Fact]
    public void CountsTimesAndRates()
    {
        InventoryCycle cycle = new InventoryCycle
        {
            startingTagCount = 10, endingTagCount = 25, startingRoundCount = 100, endingRoundCount = 112,
            cycleStartTime = 1000, cycleEndTime = 4000, uniqueTagCount = 6,
            inv_cyc_begTime = 4294967290, inv_cyc_endTime = 5
        };
        Assert.Equal(15, cycle.TagCount);
        Assert.Equal(12, cycle.InventoryRoundCount);
        Assert.Equal(3000, cycle.ElapsedTime);
        // Wraps as in ReaderAntennaCycle: 6 steps to reach 0 and 5 more give 11.
        Assert.Equal(11u, cycle.inv_cyc_delta);
        // 15 tags and 6 unique tags over 3 s give 5 and 2 per second.
        Assert.Equal(5, cycle.SingulationRate);
        Assert.Equal(2, cycle.UniqueSingulationRate);
    }

    [Fact]
    public void RatesAreNullWithoutAPositiveSpan()
    {
        // Equal times give a zero span and an end before the start gives a negative one; both must
        // give null rates, not division results.
        InventoryCycle still = new InventoryCycle { startingTagCount = 10, endingTagCount = 25, uniqueTagCount = 6, cycleStartTime = 1000, cycleEndTime = 1000 };
        InventoryCycle backwards = new InventoryCycle { startingTagCount = 10, endingTagCount = 25, uniqueTagCount = 6, cycleStartTime = 1000, cycleEndTime = 500 };
        Assert.Null(still.SingulationRate);
        Assert.Null(still.UniqueSingulationRate);
        Assert.Null(backwards.SingulationRate);
        Assert.Null(backwards.UniqueSingulationRate);
    }
}

public class InventoryRoundTests
{
    [Fact]
    public void CountsTimesAndRates()
    {
        InventoryRound round = new InventoryRound
        {
            startingTagCount = 3, endingTagCount = 11, uniqueTagCount = 6, roundStartTime = 500, roundEndTime = 2500,
            inv_rnd_begTime = 4294967290, inv_rnd_endTime = 5
        };
        Assert.Equal(8, round.TagCount);
        Assert.Equal(2000, round.ElapsedTime);
        Assert.Equal(11u, round.Rnd_delta);
        Assert.Equal(4, round.SingulationRate);
        Assert.Equal(3, round.UniqueSingulationRate);
        // A begin time of 0 is expected to give null rather than 5.
        Assert.Null(new InventoryRound { inv_rnd_begTime = 0, inv_rnd_endTime = 5 }.Rnd_delta);
    }

    [Fact]
    public void SingulationParametersAreDecoded()
    {
        // In 0x0300A5A7, bits 0-3 are 7, the Q value, and bit 4 is 0, flag A. Bits 5-20 are 0x052D
        // = 1325, and bits 21-28 are 0x18 = 24.
        InventoryRound round = new InventoryRound { singulationParameters = 0x0300A5A7 };
        Assert.Equal("A", round.InventoriedFlag);
        Assert.Equal("7", round.CurrentQValue);
        Assert.Equal("1325", round.CurrentSlot);
        Assert.Equal("24", round.CurrentRetry);
        Assert.Equal("0x300a5a7", round.SingulationParametersString);

        // 0x15 is 1 0101 in binary: Q is 5, and bit 4 is set, giving flag B.
        round = new InventoryRound { singulationParameters = 0x00000015 };
        Assert.Equal("B", round.InventoriedFlag);
        Assert.Equal("5", round.CurrentQValue);
        Assert.Equal("0", round.CurrentSlot);
        Assert.Equal("0", round.CurrentRetry);
    }

    [Fact]
    public void NoSingulationParametersDecodeToNull()
    {
        InventoryRound round = new InventoryRound();
        Assert.Null(round.InventoriedFlag);
        Assert.Null(round.CurrentQValue);
        Assert.Null(round.CurrentSlot);
        Assert.Null(round.CurrentRetry);
    }
}
