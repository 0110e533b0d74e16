using System.Text.Json;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

public class AccessClientTests
{
    [Fact]
    public void UserIsReadWithTheHostConvertersAndAMissingRequiredFieldIsRejected()
    {
        var options = new HostConfiguration(new ServiceCollection()).JsonOptions;

        var user = JsonSerializer.Deserialize<User>("""{"id":"u1","isAutoUpdateEnabled":true,"email":null}""", options)!;

        Assert.Equal("u1", user.Id);
        Assert.True(user.IsAutoUpdateEnabled);
        // A JSON null for an optional field leaves it unset, so it is not written back.
        Assert.True(user.EmailOption.IsUnset);
        Assert.True(user.PhoneOption.IsUnset);
        Assert.Equal("""{"id":"u1","isAutoUpdateEnabled":true}""", JsonSerializer.Serialize(user, options));

        // Without the required id the converter refuses the payload and names the field.
        var error = Assert.Throws<ArgumentException>(() => JsonSerializer.Deserialize<User>("""{"isAutoUpdateEnabled":true}""", options));
        Assert.Equal("id", error.ParamName);
    }
}
