namespace Dashboard.LatestUpdates
{
    using System.Configuration;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Client of the web service that tells whether a newer version or service pack of the suite
    /// is out. The service's address is the application setting CheckUpdateServiceUrl.
    /// </summary>
    [WebServiceBinding(Name = "CheckUpdateServiceSoap", Namespace = "http://tempuri.org/")]
    public class CheckUpdateService : SoapHttpClientProtocol
    {
        public CheckUpdateService()
        {
            this.Url = ConfigurationManager.AppSettings["CheckUpdateServiceUrl"];
        }

        /// <summary>
        /// Returns, for an installed version, a status message, the service pack's link, a link or
        /// the service pack's version, and the newest version.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/LatestRevision")]
        public string[] LatestRevision(string version)
        {
            return (string[])this.Invoke("LatestRevision", new object[] { version })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/isLatestRevision")]
        public bool isLatestRevision(string version)
        {
            return (bool)this.Invoke("isLatestRevision", new object[] { version })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/isSPLatestRevision")]
        public bool isSPLatestRevision(string version)
        {
            return (bool)this.Invoke("isSPLatestRevision", new object[] { version })[0];
        }
    }
}
