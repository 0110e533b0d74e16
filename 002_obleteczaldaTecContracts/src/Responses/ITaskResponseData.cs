/*
 * One task, made up of its type, status, id, creation time and payload.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Responses.Objects;
using System;
using System.Threading.Tasks;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface ITaskResponseData
    {
        TaskType Type { get; set; }

        /// <summary>
        /// Qualified as Enums.TaskStatus because System.Threading.Tasks, also imported, has its own
        /// TaskStatus, which would make the bare name ambiguous.
        /// </summary>
        Enums.TaskStatus Status { get; set; }

        string Id { get; set; }

        DateTime CreatedAt { get; set; }

        TaskPayloadDto Payload { get; set; }
    }
}
