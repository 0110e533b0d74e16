/*
 * Carries one boolean per product, set together through the constructor and still changeable
 * afterwards through public setters.
 */
namespace obletec.zaldaTec.Contracts.Requests;

/// <summary>
/// Which products are enabled for the client.
/// </summary>
public class EnabledProducts
{
    /// <summary>
    /// The only constructor takes all thirteen flags by position, and every one is a bool, so two
    /// swapped arguments still compile. Any code that creates this type must supply every flag.
    /// </summary>
    public EnabledProducts(bool access, bool webForm, bool customerDashboard, bool dataIntelligence, bool giroIdent,
        bool schufaApi, bool diLabelling, bool contractManager, bool giroCheck, bool kreditCheck, bool kreditCheckB2B,
        bool debitFlex, bool transparencyRegister)
    {
        Access = access;
        WebForm = webForm;
        CustomerDashboard = customerDashboard;
        DataIntelligence = dataIntelligence;
        GiroIdent = giroIdent;
        SchufaApi = schufaApi;
        DiLabelling = diLabelling;
        ContractManager = contractManager;
        GiroCheck = giroCheck;
        KreditCheck = kreditCheck;
        KreditCheckB2B = kreditCheckB2B;
        DebitFlex = debitFlex;
        TransparencyRegister = transparencyRegister;
    }

    /// <summary>
    /// The properties keep public setters, so one flag can change after construction without
    /// building a new object.
    /// </summary>
    public bool Access { get; set; }
    public bool WebForm { get; set; }
    public bool CustomerDashboard { get; set; }
    public bool DataIntelligence { get; set; }
    public bool GiroIdent { get; set; }
    public bool SchufaApi { get; set; }
    public bool DiLabelling { get; set; }
    public bool ContractManager { get; set; }
    public bool GiroCheck { get; set; }
    public bool KreditCheck { get; set; }
    public bool KreditCheckB2B { get; set; }
    public bool DebitFlex { get; set; }
    public bool TransparencyRegister { get; set; }
}
