// Proxy of the bulletin subscription web service, as a Web Reference writes it.
namespace ReadReports.WSBollettiniTecnici
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Every call goes out as a SOAP document request to the URL set in the constructor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "WSBollettiniTecniciSoap", Namespace = "http://tempuri.org/")]
    public class WSBollettiniTecnici : SoapHttpClientProtocol
    {
        public WSBollettiniTecnici()
        {
            // The address is read from Settings, so it can be changed in the config file without
            // rebuilding.
            this.Url = global::ReadReports.Properties.Settings.Default.ReadReports_WSBollettiniTecnici_WSBollettiniTecnici;
        }

        /// <summary>"host§port§user§password" of the subscription's FTP area, "" with no subscription.</summary>
        [SoapDocumentMethod("http://tempuri.org/VerifySubscriptionBT", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string VerifySubscriptionBT(string HWKey, string lang, string productLine, string timeStamp, string token)
        {
            // Invoke sends the five arguments, in this order, as the wrapped request and returns
            // the parts of the response; the first part is the result string.
            object[] results = this.Invoke("VerifySubscriptionBT", new object[] { HWKey, lang, productLine, timeStamp, token });
            return ((string)(results[0]));
        }
    }
}
