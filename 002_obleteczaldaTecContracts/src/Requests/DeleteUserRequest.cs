/*
 * Lists the user ids to delete; the list may be null, and there is no AuthToken.
 */
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests;

public class DeleteUserRequest
{
    public List<string>? UserIds { get; set; }
}
