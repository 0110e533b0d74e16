namespace obletec.DevOps
{
    /// <summary>
    /// Information about the DevOps repository a part was built from.
    /// </summary>
    public interface IClient
    {
        /// <summary>
        /// The commit the part was built from.
        /// </summary>
        string CommitId { get; }

        /// <summary>
        /// The DevOps project.
        /// </summary>
        System.Guid ProjectId { get; }

        /// <summary>
        /// The DevOps host.
        /// </summary>
        System.Uri DevOpsHostUrl { get; }
    }
}
