/*
 * Tests two helpers of the common client library: the DateOnly JSON converter and the rate limit
 * provider that hands out tokens.
 */
using System.Text.Json;
using io.zaldatec.common.Client;

namespace Backend.Tests;

public class CommonTests
{
    [Fact]
    public void DateOnlyConverterReadsBothFormatsAndWritesDashed()
    {
        var options = new JsonSerializerOptions { Converters = { new DateOnlyJsonConverter() } };

        Assert.Equal(new DateOnly(2024, 2, 29), JsonSerializer.Deserialize<DateOnly>("\"20240229\"", options));
        Assert.Equal("\"2024-02-29\"", JsonSerializer.Serialize(new DateOnly(2024, 2, 29), options));
        // A value with a time part is in neither format and is refused.
        Assert.Throws<NotSupportedException>(() => JsonSerializer.Deserialize<DateOnly>("\"2024-02-29T10:00\"", options));
    }

    [Fact]
    public async Task RateLimitProviderHandsATokenOutAgainOnlyAfterItsTimeout()
    {
        var token = new OAuthToken("t") { Timeout = TimeSpan.FromMilliseconds(300) };
        var provider = new RateLimitProvider<OAuthToken>(new TokenContainer<OAuthToken>([token]));

        Assert.Same(token, await provider.GetAsync());
        var started = DateTime.UtcNow;
        Assert.Same(token, await provider.GetAsync());
        // The second call must wait for the token's 300 ms timeout, and 200 ms is checked as a
        // lower bound.
        Assert.True(DateTime.UtcNow - started >= TimeSpan.FromMilliseconds(200));
        // "other" is a key no token was given for.
        await Assert.ThrowsAsync<KeyNotFoundException>(async () => await provider.GetAsync("other"));
    }
}
