using System;

using obletec.DevOps;

namespace io.zaldatec.web_form_20.DevOps
{
    /// <summary>
    /// Identifies the source project and commit this library was built from.
    /// </summary>
    public class Maintenance
        : IClient
    {
        /// <inheritdoc/>
        public String CommitId => "ce43106b93d79c63ed22100a05f997edf92ec1b0";
        /// <inheritdoc/>
        public Guid ProjectId => new Guid("00000000-0000-0000-0000-000000000000");
        /// <inheritdoc/>
        public Uri DevOpsHostUrl => new Uri("https://devops.example/");
    }
}
