using obletec.zaldaTec.Contracts.Responses;

namespace Backend.Tests;

public class ContractsTests
{
    [Fact]
    public void VerifyUserResponse_CarriesVerifiedFlagInData()
    {
        var verified = new VerifyUserResponse(true, "req-1");
        var failed = new VerifyUserResponse("req-2") { Success = false };

        Assert.True(verified.Success);
        Assert.Equal("req-1", verified.XRequestId);
        Assert.NotNull(verified.Data);
        Assert.True(verified.Data!.IsVerified);
        Assert.Null(failed.Data);
    }
}
