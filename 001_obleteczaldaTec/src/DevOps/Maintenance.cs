using System;
using obletec.DevOps;

namespace obletec.zaldaTec.DevOps;

/// <summary>
/// Fixed identifiers of source revision, project and host, read through IClient for maintenance
/// tracking.
/// </summary>
public class Maintenance : IClient
{
	public string CommitId => "ce43106b93d79c63ed22100a05f997edf92ec1b0";
	/// <summary>
	/// Parsed again on every read; the literal must stay a valid GUID or each access throws.
	/// </summary>
	public Guid ProjectId => Guid.Parse("a2439e18-356e-4379-b187-38ea91e0dfdf");
	public Uri DevOpsHostUrl => new(@"https://devops-host.example/");
}
