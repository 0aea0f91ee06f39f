using Xunit;
using Inspect_Model;

public class SmokeTests
{
    [Fact]
    public void Builds()
    {
        Assert.Equal("MCS", CPubData.sMachinePCS);
    }
}
