/*
 * Microseconds, read between two Milliseconds readings, must lie from before*1000 up to
 * (after+1)*1000, which leaves one millisecond of slack.
 */
using RFID.RFIDInterface;
using Xunit;

public class HighResolutionTimerTests
{
    [Fact]
    public void MicrosecondsAgreeWithMilliseconds()
    {
        long before = HighResolutionTimer.Milliseconds;
        long micro = HighResolutionTimer.Microseconds;
        long after = HighResolutionTimer.Milliseconds;

        Assert.InRange(micro, before * 1000, (after + 1) * 1000);
    }
}
