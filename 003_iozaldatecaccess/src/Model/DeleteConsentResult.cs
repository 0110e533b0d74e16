/*
 * Four outcomes of deleting a consent, numbered 1 to 4: DELETED, NOTEXIST, NOTSUPPORTED and
 * NOTDELETED.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum DeleteConsentResult
{
    DELETED = 1,

    NOTEXIST = 2,

    NOTSUPPORTED = 3,

    NOTDELETED = 4
}
