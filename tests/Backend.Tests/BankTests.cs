/*
 * Finds a bank by a search term and checks its icon, which must decode from base64 as a PNG image
 * of 512 by 512 pixels.
 */
using System.Buffers.Binary;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses.Exceptions;
using obletec.zaldaTec.Services;

namespace Backend.Tests;

[Collection("stand-in")]
public class BankTests(StandInFixture standIn)
{
    [Fact]
    public async Task ASearchFindsTheBankAndItsIconComesAsPng()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        var banks = standIn.Get<BankService>();
        var found = await banks.GetBanksAsync(new GetBanksRequest { AuthToken = token, Search = "beispielhausen" });
        var bank = Assert.Single(found.Data!.Banks);
        Assert.Equal(1, found.Data.Paging.TotalCount);

        var read = await banks.GetBankAsync(new GetBankRequest { AuthToken = token, Id = bank.Id });
        Assert.Equal("Stand-in Volksbank Beispielhausen", read.Data!.Bank!.Name);
        var png = Convert.FromBase64String(read.Data.Bank.Icon!.PngBase64!);
        Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, png[..8]);
        // Width and height are the big-endian 32-bit values at offsets 16 and 20, inside the IHDR
        // chunk that follows the eight-byte signature.
        Assert.Equal((512, 512), (BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))));
    }

    [Fact]
    public async Task AnUnknownBankIdSurfacesAsNotFound()
    {
        var (_, _, token) = await standIn.NewUserAsync();
        await Assert.ThrowsAsync<ApiNotFoundException>(() => standIn.Get<BankService>().GetBankAsync(new GetBankRequest { AuthToken = token, Id = 1 }));
    }
}
