using obletec.zaldaTec.Contracts.Responses;
using IoZaldaTecAccessModel = io.zaldatec.access.Model;

namespace obletec.zaldaTec.Mapping;

/// <summary>
/// Provides transformation methods between zaldaTec User models and Contract User responses.
/// </summary>
public static class UserMappingExtensions
{
	/// <summary>
	/// Transforms a zaldaTec <see cref="IoZaldaTecAccessModel.User" /> to an Api <see cref="GetAuthorizedUserResponse" />.
	/// </summary>
	public static GetAuthorizedUserResponse ToGetAuthorizedUserResponse(this IoZaldaTecAccessModel.User user,
		string? xRequestId = null)
	{
		// Same four fields as ToCreateUserResponse, which this mirrors.
		return new GetAuthorizedUserResponse(xRequestId)
		{
			Data = new GetAuthorizedUserResponseData()
			{
				Id = user.Id,
				Email = user.Email,
				Phone = user.Phone,
				IsAutoUpdateEnabled = user.IsAutoUpdateEnabled
			}
		};
	}

	/// <summary>
	/// Transforms a zaldaTec <see cref="IoZaldaTecAccessModel.User" /> to an Api <see cref="CreateUserResponse" />.
	/// </summary>
	public static CreateUserResponse ToCreateUserResponse(this IoZaldaTecAccessModel.User user,
		string? xRequestId = null)
	{
		// Copies the same fields as ToGetAuthorizedUserResponse; nothing else from the zaldaTec user
		// reaches the client.
		return new CreateUserResponse(xRequestId)
		{
			Data = new CreateUserResponseData()
			{
				Id = user.Id,
				Email = user.Email,
				Phone = user.Phone,
				IsAutoUpdateEnabled = user.IsAutoUpdateEnabled
			}
		};
	}

	/// <summary>
	/// Transforms a zaldaTec <see cref="IoZaldaTecAccessModel.VerificationStatusResource" /> to an Api <see cref="GetUserVerificationStatusResponse" />.
	/// </summary>
	public static GetUserVerificationStatusResponse ToGetUserVerificationStatusResponse(
		this IoZaldaTecAccessModel.VerificationStatusResource verificationStatus, string? xRequestId = null)
	{
		// The zaldaTec UserId becomes the contract Id, and IsUserVerified becomes IsVerified.
		return new GetUserVerificationStatusResponse(xRequestId)
		{
			Data = new GetUserVerificationStatusResponseData()
			{
				Id = verificationStatus.UserId,
				IsVerified = verificationStatus.IsUserVerified
			}
		};
	}

	/// <summary>
	/// Transforms a zaldaTec <see cref="IoZaldaTecAccessModel.User" /> to an Api <see cref="UpdateUserResponse" />.
	/// </summary>
	public static UpdateUserResponse ToUpdateUserResponse(this IoZaldaTecAccessModel.User user
		, string? xRequestId = null)
	{
		// Unlike the get and create mappings, the user Id is not copied, so the update response
		// carries only the editable fields.
		return new UpdateUserResponse(xRequestId)
		{
			Data = new UpdateUserResponseData()
			{
				Email = user.Email,
				Phone = user.Phone,
				IsAutoUpdateEnabled = user.IsAutoUpdateEnabled
			}
		};
	}
}
