/*
 * Checks that the web form client's JSON options read API payloads into its model types and write
 * them back with wire values. The tests cover wire enum names, UTC timestamps, unknown error
 * codes, null versus absent optional fields, a missing required payload, and a paged task list
 * with a nested web form.
 */
using System.Text.Json;
using io.zaldatec.web_form_20.Client;
using Microsoft.Extensions.DependencyInjection;
using Wf = io.zaldatec.web_form_20.Model;

namespace Backend.Tests;

public class WebFormModelTests
{
    /// <summary>
    /// These options come from the web form client's HostConfiguration, built over an empty
    /// ServiceCollection, so the model converters are used without any client registration.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new HostConfiguration(new ServiceCollection()).JsonOptions;

    private const string WebFormJson = """
        {"id":"5f4e3d2c-1b0a-4987-8654-3210fedcba98","url":"https://webform.example/wf/1",
         "createdAt":"2024-05-01T10:00:00.000Z","expiresAt":"2024-05-01T10:20:00.000Z",
         "type":"BANK_CONNECTION_IMPORT","status":"COMPLETED",
         "payload":{"bankConnectionId":42,"errorCode":"SOME_NEW_CODE","errorMessage":null}}
        """;

    [Fact]
    public void WebFormIsReadFromApiJsonAndWritesWireValuesBack()
    {
        var webForm = JsonSerializer.Deserialize<Wf.WebForm>(WebFormJson, Options)!;

        Assert.Equal(Wf.WebFormStatus.COMPLETED, webForm.Status);
        // The wire value BANK_CONNECTION_IMPORT maps to the enum member without underscores.
        Assert.Equal(Wf.WebFormType.BANKCONNECTIONIMPORT, webForm.Type);
        // The trailing Z in expiresAt must give a DateTime of kind Utc, not a local time.
        Assert.Equal(new DateTime(2024, 5, 1, 10, 20, 0, DateTimeKind.Utc), webForm.ExpiresAt);
        Assert.Equal(42, webForm.Payload.BankConnectionId);
        Assert.Null(webForm.Payload.ErrorCode);                 // an unknown code does not fail the read
        Assert.True(webForm.Payload.ErrorMessageOption.IsSet);  // sent as null: set, unlike the absent paymentId
        Assert.False(webForm.Payload.PaymentIdOption.IsSet);

        var written = JsonSerializer.Serialize(webForm, Options);
        // Serializing writes the enum back in its underscored wire form.
        Assert.Contains("\"type\":\"BANK_CONNECTION_IMPORT\"", written);
        // An option that was never set is omitted from the output rather than written as null.
        Assert.DoesNotContain("paymentId", written);
        // Renaming the payload key leaves the required payload missing, and reading must then
        // throw ArgumentException.
        Assert.Throws<ArgumentException>(() => JsonSerializer.Deserialize<Wf.WebForm>(WebFormJson.Replace("\"payload\"", "\"other\""), Options));
    }

    [Fact]
    public void TasksPageHoldsModelTasks()
    {
        var page = JsonSerializer.Deserialize<Wf.TasksPage>("""
            {"items":[{"id":"t1","createdAt":"2024-05-01T10:00:00.000Z","type":"BANK_CONNECTION_UPDATE","status":"WEB_FORM_REQUIRED",
              "payload":{"bankConnectionId":7,"webForm":{"id":"w1","url":"https://webform.example/wf/2","status":"NOT_YET_OPENED"}}}],
             "paging":{"page":1,"perPage":20,"pageCount":1,"totalCount":1}}
            """, Options)!;

        var task = Assert.Single(page.Items);
        // WEB_FORM_REQUIRED and NOT_YET_OPENED map to enum members without underscores, including
        // inside the nested webForm.
        Assert.Equal(Wf.TaskStatus.WEBFORMREQUIRED, task.Status);
        Assert.Equal(7, task.Payload.BankConnectionId);
        Assert.Equal(Wf.WebFormStatus.NOTYETOPENED, task.Payload.WebForm!.Status);
        Assert.Equal(1, page.Paging.TotalCount);
    }
}
