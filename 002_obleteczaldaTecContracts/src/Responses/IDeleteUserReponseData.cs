/*
 * Two string lists, one for users deleted and one for users not deleted.
 */
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IDeleteUserReponseData
    {
        List<string> DeletedUsers { get; set; }

        List<string> NonDeletedUsers { get; set; }
    }
}
