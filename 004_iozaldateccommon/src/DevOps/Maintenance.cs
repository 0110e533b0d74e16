/*
 * Exposes fixed repository details, namely a commit identifier, a project identifier and a host
 * address, through the DevOps client interface it implements.
 */
namespace io.zaldatec.common.DevOps
{
    /// <summary>
    /// Holds information about a DevOps repository.
    /// </summary>
    public class Maintenance : obletec.DevOps.IClient
    {
        public string CommitId => "26c3b1103c9fd1edc05b2babf993c8685bdbaeee";

        public System.Guid ProjectId => new System.Guid("00000000-0000-0000-0000-000000000000");

        public System.Uri DevOpsHostUrl => new System.Uri("https://devops.example/");
    }
}
