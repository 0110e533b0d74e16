using System.Linq;
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Responses.Objects;
using IoZaldaTecWebForm20Model = io.zaldatec.web_form_20.Model;

namespace obletec.zaldaTec.Mapping;

/// <summary>
/// Maps zaldaTec Web Form 2.0 Task models to the Contract task response format.
/// </summary>
public static class TaskMappingExtensions
{
	/// <summary>
	/// Maps a <see cref="IoZaldaTecWebForm20Model.TasksPage" /> to a <see cref="GetTasksResponse" />.
	/// </summary>
	public static GetTasksResponse ToGetTasksResponse(this IoZaldaTecWebForm20Model.TasksPage taskList,
		string? xRequestId = null)
	{
		// Each task reuses ToTaskResponse and keeps only its Data, cast back to TaskResponseData,
		// so a page and a single task map identically. Items is not null-checked, unlike the list
		// guards in the payment and standing order mappings.
		return new GetTasksResponse(xRequestId)
		{
			Data = new GetTasksResponseData()
			{
				Tasks = taskList.Items.Select(task => (TaskResponseData)task.ToTaskResponse().Data).ToList(),
				Paging = taskList.Paging.ToPagingDto()
			}
		};
	}

	/// <summary>
	/// Maps a <see cref="IoZaldaTecWebForm20Model.Task" /> to a <see cref="TaskResponse" />.
	/// </summary>
	public static TaskResponse ToTaskResponse(this IoZaldaTecWebForm20Model.Task task, string? xRequestId = null)
	{
		// Payload is mapped without a null check, so the payload has to be present for this call
		// to succeed.
		return new TaskResponse(xRequestId)
		{
			Data = new TaskResponseData
			{
				CreatedAt = task.CreatedAt,
				Id = task.Id,
				Payload = task.Payload.ToTaskPayloadDto(),
				Status = (Contracts.Enums.TaskStatus)task.Status,
				Type = (Contracts.Enums.TaskType)task.Type
			}
		};
	}

	/// <summary>
	/// Maps a <see cref="IoZaldaTecWebForm20Model.WebFormInfo" /> to <see cref="WebFormInfoDto" />.
	/// </summary>
	private static WebFormInfoDto ToWebFormInfoDto(this IoZaldaTecWebForm20Model.WebFormInfo webFormInfo)
	{
		// Private because it is only reached through ToTaskPayloadDto, which checks WebForm for
		// null first.
		return new WebFormInfoDto
		{
			Id = webFormInfo.Id,
			Url = webFormInfo.Url,
			Status = (Contracts.Enums.WebFormStatus)webFormInfo.Status
		};
	}

	/// <summary>
	/// Maps a <see cref="IoZaldaTecWebForm20Model.TaskPayload" /> to <see cref="TaskPayloadDto" />.
	/// </summary>
	public static TaskPayloadDto ToTaskPayloadDto(this IoZaldaTecWebForm20Model.TaskPayload taskPayload)
	{
		// The error code is converted by a direct enum cast, so both enums must keep the same
		// underlying numeric values; a zaldaTec code with no matching contract member still casts
		// through as an unnamed number rather than failing.
		return new TaskPayloadDto
		{
			BankConnectionId = taskPayload.BankConnectionId,
			ErrorCode = (TaskPayloadErrorCodeEnum?)taskPayload.ErrorCode,
			ErrorMessage = taskPayload.ErrorMessage,
			WebForm = taskPayload.WebForm is not null ? taskPayload.WebForm.ToWebFormInfoDto() : null
		};
	}
}
