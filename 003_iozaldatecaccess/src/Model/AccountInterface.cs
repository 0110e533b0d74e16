using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;


namespace io.zaldatec.access.Model
{
    /// <summary>
    /// An interface of an account.
    /// </summary>
    public class AccountInterface : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountInterface" /> class.
        /// </summary>
        /// <param name="bankingInterface">bankingInterface</param>
        /// <param name="status">Current status of the account.      * ENABLED      Normal operation. The account can be downloaded and updated.      * LOCKED      The account can not be downloaded or updated, because ZaldaTec has been banned by the bank (for example, because the user has revoked the online access consent, or because he has opened the related bank connection in the original baningapplication to perform another action and then quit). Use the unlock call to retry access to this account.      * PROBLEM      There is a general technical issue with the UPDATE interface of the account (i.e. subsequent updates will return errors until the issue is fixed). Please Contact ZaldaTec support to resolve this.</param>
        /// <param name="capabilities">capabilities</param>
        /// <param name="paymentCapabilities">paymentCapabilities</param>
        /// <param name="lastSuccessfulUpdate">The timestamp in UTC of the last successful account update. This is either the last time when new information for this account or new transactions for this account have been downloaded into zaldaTec. Or, if zaldaTec checked, but did not find updated information and no new transactions for the account, it is the time when zaldaTec last checked.  If this value is not set, neither data download, nor update has been performed for this account yet.</param>
        /// <param name="lastUpdateAttempt">The timestamp in UTC of the last update attempt of this account (for example, when the BULK or SMART update mode has been performed during the user&#39;s bank login, weather successfully or not).  If this value is not set, there has been no update attempt yet for this account.</param>
        [JsonConstructor]
        public AccountInterface(BankingInterface bankingInterface, AccountStatus status, List<AccountCapability> capabilities, AccountInterfacePaymentCapabilities paymentCapabilities, Option<DateTime?> lastSuccessfulUpdate = default, Option<DateTime?> lastUpdateAttempt = default)
        {
            this.BankingInterface = bankingInterface;
            Status = status;
            Capabilities = capabilities;
            PaymentCapabilities = paymentCapabilities;
            // The two timestamps keep their Option so an unset value is distinguished from an
            // explicit null.
            LastSuccessfulUpdateOption = lastSuccessfulUpdate;
            LastUpdateAttemptOption = lastUpdateAttempt;
        }

        /// <summary>
        /// Gets or Sets BankingInterface
        /// </summary>
        [JsonPropertyName("bankingInterface")]
        public BankingInterface BankingInterface { get; set; }

        /// <summary>
        /// Current status of the account.      * ENABLED      Normal operation. The account can be downloaded and updated.      * LOCKED      The account can not be downloaded or updated, because ZaldaTec has been banned by the bank (for example, because the user has revoked the online access consent, or because he has opened the related bank connection in the original baningapplication to perform another action and then quit). Use the unlock call to retry access to this account.      * PROBLEM      There is a general technical issue with the UPDATE interface of the account (i.e. subsequent updates will return errors until the issue is fixed). Please Contact ZaldaTec support to resolve this.
        /// </summary>
        [JsonPropertyName("status")]
        public AccountStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Capabilities
        /// </summary>
        [JsonPropertyName("capabilities")]
        public List<AccountCapability> Capabilities { get; set; }

        /// <summary>
        /// Gets or Sets PaymentCapabilities
        /// </summary>
        [JsonPropertyName("paymentCapabilities")]
        public AccountInterfacePaymentCapabilities PaymentCapabilities { get; set; }


        /// <summary>
        /// Used to track the state of LastSuccessfulUpdate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTime?> LastSuccessfulUpdateOption { get; private set; }


        /// <summary>
        /// The timestamp in UTC of the last successful account update. This is either the last time when new information for this account or new transactions for this account have been downloaded into zaldaTec. Or, if zaldaTec checked, but did not find updated information and no new transactions for the account, it is the time when zaldaTec last checked.  If this value is not set, neither data download, nor update has been performed for this account yet.
        /// </summary>
        /// <value>The timestamp in UTC of the last successful account update. This is either the last time when new information for this account or new transactions for this account have been downloaded into zaldaTec. Or, if zaldaTec checked, but did not find updated information and no new transactions for the account, it is the time when zaldaTec last checked.  If this value is not set, neither data download, nor update has been performed for this account yet.</value>
        [JsonPropertyName("lastSuccessfulUpdate")]
        public DateTime? LastSuccessfulUpdate { get { return this.LastSuccessfulUpdateOption; } set { this.LastSuccessfulUpdateOption = new Option<DateTime?>(value); } }

        /// <summary>
        /// Used to track the state of LastUpdateAttempt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTime?> LastUpdateAttemptOption { get; private set; }


        /// <summary>
        /// The timestamp in UTC of the last update attempt of this account (for example, when the BULK or SMART update mode has been performed during the user&#39;s bank login, weather successfully or not).  If this value is not set, there has been no update attempt yet for this account.
        /// </summary>
        /// <value>The timestamp in UTC of the last update attempt of this account (for example, when the BULK or SMART update mode has been performed during the user&#39;s bank login, weather successfully or not).  If this value is not set, there has been no update attempt yet for this account.</value>
        [JsonPropertyName("lastUpdateAttempt")]
        public DateTime? LastUpdateAttempt { get { return this.LastUpdateAttemptOption; } set { this.LastUpdateAttemptOption = new Option<DateTime?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class AccountInterface {\n");
            sb.Append("  BankingInterface: ").Append(BankingInterface).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            // A List prints its type name here, not its items.
            sb.Append("  Capabilities: ").Append(Capabilities).Append("\n");
            sb.Append("  PaymentCapabilities: ").Append(PaymentCapabilities).Append("\n");
            sb.Append("  LastSuccessfulUpdate: ").Append(LastSuccessfulUpdate).Append("\n");
            sb.Append("  LastUpdateAttempt: ").Append(LastUpdateAttempt).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }



        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked; every instance validates as correct.
            yield break;
        }
    }
}
