/*
 * SOAP client proxy for a discovery service that registers, looks up and removes service entries
 * by remote call. Each operation has a blocking method plus a Begin/End pair: Begin starts the
 * same call and returns an IAsyncResult, and the matching End takes that result to collect the
 * reply. Arguments travel as an object array in declared order. The reply comes back as an object
 * array, and its first element is cast to the return type. The constructor sets a default
 * endpoint, which callers can replace through Url before any call.
 */
namespace PowerPointCtrl.WebReference {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="discoveryServiceSoapBinding", Namespace="http://203.0.113.138:8080/axis/services/discoveryService")]
    public class DiscoveryImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// This is only a default endpoint; Form1 overwrites Url from its text box before each
        /// search.
        /// </summary>
        public DiscoveryImplService() {
            this.Url = "http://203.0.113.138:8080/axis/services/discoveryService";
        }
        
        /// <summary>
        /// The empty first argument sets an empty SOAPAction. Request and reply elements use the
        /// two namespaces given here, and the reply part is read by the name registerServiceReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://osgi.slidecontrol.example", ResponseNamespace="http://203.0.113.138:8080/axis/services/discoveryService")]
        [return: System.Xml.Serialization.SoapElementAttribute("registerServiceReturn")]
        public bool registerService(string url) {
            object[] results = this.Invoke("registerService", new object[] {
                        url});
            // A missing or non-boolean first result makes this unboxing cast throw.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request as registerService(url) without blocking; pass the returned
        /// value to EndregisterService.
        /// </summary>
        public System.IAsyncResult BeginregisterService(string url, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerService", new object[] {
                        url}, callback, asyncState);
        }
        
        public bool EndregisterService(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The overloads share the C# name registerService, so MessageName gives this one the
        /// distinct wire name registerService1, which is also the name passed to Invoke and
        /// BeginInvoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://osgi.slidecontrol.example", ResponseNamespace="http://203.0.113.138:8080/axis/services/discoveryService")]
        [System.Web.Services.WebMethodAttribute(MessageName="registerService1")]
        [return: System.Xml.Serialization.SoapElementAttribute("registerServiceReturn")]
        public bool registerService(string tagId, string url) {
            object[] results = this.Invoke("registerService1", new object[] {
                        tagId,
                        url});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginregisterService1(string tagId, string url, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerService1", new object[] {
                        tagId,
                        url}, callback, asyncState);
        }
        
        public bool EndregisterService1(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The third overload is sent as registerService2, with seven strings in this order.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="registerService2")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://osgi.slidecontrol.example", ResponseNamespace="http://203.0.113.138:8080/axis/services/discoveryService")]
        [return: System.Xml.Serialization.SoapElementAttribute("registerServiceReturn")]
        public bool registerService(string tagId, string uuId, string name, string type, string protocol, string descriptionUrl, string serviceUrl) {
            object[] results = this.Invoke("registerService2", new object[] {
                        tagId,
                        uuId,
                        name,
                        type,
                        protocol,
                        descriptionUrl,
                        serviceUrl});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the seven-field registration without waiting. The callback runs when the reply
        /// arrives, and EndregisterService2 with the returned IAsyncResult gives the result.
        /// </summary>
        public System.IAsyncResult BeginregisterService2(string tagId, string uuId, string name, string type, string protocol, string descriptionUrl, string serviceUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerService2", new object[] {
                        tagId,
                        uuId,
                        name,
                        type,
                        protocol,
                        descriptionUrl,
                        serviceUrl}, callback, asyncState);
        }
        
        public bool EndregisterService2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://osgi.slidecontrol.example", ResponseNamespace="http://203.0.113.138:8080/axis/services/discoveryService")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServiceReturn")]
        public string getService(string searchString) {
            // Returns the raw reply string. Form1 splits it on spaces and treats certain fixed
            // texts as no result.
            object[] results = this.Invoke("getService", new object[] {
                        searchString});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetService(string searchString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getService", new object[] {
                        searchString}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke rethrows any fault the asynchronous call hit, so exceptions appear here rather
        /// than in Begin.
        /// </summary>
        public string EndgetService(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Removal takes a single match string and reports success as a boolean, in the same shape
        /// as getService.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://osgi.slidecontrol.example", ResponseNamespace="http://203.0.113.138:8080/axis/services/discoveryService")]
        [return: System.Xml.Serialization.SoapElementAttribute("removeServiceReturn")]
        public bool removeService(string removeString) {
            object[] results = this.Invoke("removeService", new object[] {
                        removeString});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginremoveService(string removeString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeService", new object[] {
                        removeString}, callback, asyncState);
        }
        
        public bool EndremoveService(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
