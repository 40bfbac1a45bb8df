/*
 * Holds the message id and terminal id text taken from the abort dialog.
 */
namespace PayAtTableECR
{
    public class AbortParams
    {
        public string messageId { get; set; }
        public string terminalId { get; set; }

        public AbortParams(string messageId, string terminalId)
        {
            this.messageId = messageId;
            this.terminalId = terminalId;
        }
    }
}
