/*
 * Implements IClient with fixed values; each read builds a new Guid and Uri.
 */
using obletec.DevOps;

namespace io.zaldatec.kyc.DevOps;

public class Maintenance : IClient
{
    public string CommitId => "ce43106b93d79c63ed22100a05f997edf92ec1b0";

    public Guid ProjectId => new("00000000-0000-0000-0000-000000000000");

    public Uri DevOpsHostUrl => new("https://devops-host.example/");
}
