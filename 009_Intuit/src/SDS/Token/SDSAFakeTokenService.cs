/*
 * Implements ITokenService without a network call. TokenizeAsync starts a worker thread that edits
 * the given records in place. After two seconds it raises TokenizeCompleted on that worker thread,
 * passing back the same array it received.
 */
using System;
using System.Threading;

namespace Intuit.SDS.Token
{
    /// <summary>
    /// Stand-in token service that returns the card number as its own token.
    /// Card numbers ending in 2222 come back with an error.
    /// </summary>
    public class SDSAFakeTokenService : ITokenService
    {
        /// <summary>
        /// Both an empty url and a null url leave Url null.
        /// </summary>
        public SDSAFakeTokenService(Guid instanceGuid, string url)
        {
            if (url != string.Empty)
            {
                Url = url;
            }
            InstanceGuid = instanceGuid;
        }

        public Guid InstanceGuid { get; set; }

        public string Url { get; set; }

        public event TokenizeCompletedEventHandler TokenizeCompleted;

        /// <summary>
        /// Runs on the worker thread, so any UI code in a handler has to marshal back to its own
        /// thread.
        /// </summary>
        private void OnTokenizeOperationCompleted(object sender, TokenizeCompletedEventArgs args)
        {
            if (this.TokenizeCompleted != null)
            {
                this.TokenizeCompleted(sender, args);
            }
        }

        /// <summary>
        /// Records that are not credit cards pass through unchanged. An empty array comes back
        /// empty. For example, CC "12342222" gets CCToken ["12342222"] and MetaData "FAKE SERVICE",
        /// and its Error is set because the number ends in 2222.
        /// </summary>
        public void TokenizeAsync(RecordDataType[] Tokenize1, object userState)
        {
            Thread worker = new Thread(new ThreadStart(delegate()
            {
                object[] results = new object[1];

                if (Tokenize1.Length > 0)
                {
                    foreach (RecordDataType record in Tokenize1)
                    {
                        if (record is CreditCardDataType)
                        {
                            CreditCardDataType card = record as CreditCardDataType;
                            card.CCToken = new string[1];
                            card.CCToken[0] = card.CC;
                            card.MetaData = "FAKE SERVICE";
                            if (card.CC.EndsWith("2222"))
                            {
                                card.Error = "Tokenization Error 222.";
                            }
                        }
                    }
                }

                results[0] = Tokenize1;
                // Error is always null and cancelled is always false, so reading Result never
                // throws. A failure for one card shows only in that card's Error field.
                Exception error = null;
                bool cancelled = false;

                Thread.Sleep(2000);
                OnTokenizeOperationCompleted(this, new TokenizeCompletedEventArgs(results, error, cancelled, userState));
            }));
            // A new Thread is a foreground thread by default, so the process stays alive until the
            // event has been raised.
            worker.Start();
        }
    }
}
