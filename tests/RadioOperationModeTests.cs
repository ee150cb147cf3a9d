/*
 * Stores CONTINUOUS through one Linkage and loads it into a fresh object; since Linkage starts in
 * NONCONTINUOUS, a pass shows the value went through the reader. Equals must hold for loaded
 * against stored, and for a copy built from loaded.
 */
using RFID.RFIDInterface;
using Xunit;

public class RadioOperationModeTests
{
    [Fact]
    public void StoredModeLoadsBackFromTheReader()
    {
        rfid.Linkage transport = new rfid.Linkage();
        Source_RadioOperationMode stored = new Source_RadioOperationMode(rfid.Constants.RadioOperationMode.CONTINUOUS);
        Assert.Equal(rfid.Constants.Result.OK, stored.store(transport, 0));

        Source_RadioOperationMode loaded = new Source_RadioOperationMode();
        Assert.Equal(rfid.Constants.Result.OK, loaded.load(transport, 0));

        Assert.Equal(rfid.Constants.RadioOperationMode.CONTINUOUS, loaded.RadioOperationMode);
        Assert.True(loaded.Equals(stored));
        Assert.True(new Source_RadioOperationMode(loaded).Equals(loaded));
    }
}
