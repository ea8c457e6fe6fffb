namespace Intuit.SDS.Token
{
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void TokenizeCompletedEventHandler(object sender, TokenizeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void LookupTokenCompletedEventHandler(object sender, LookupTokenCompletedEventArgs e);

    /// <summary>
    /// The card tokenizer service (SDSATokenService, SDSAFakeTokenService).
    /// </summary>
    public interface ITokenService
    {
        event TokenizeCompletedEventHandler TokenizeCompleted;

        void TokenizeAsync(RecordDataType[] Tokenize1, object userState);
    }
}
