/*
 * SOAP client proxy for a slideshow service with three parameterless commands: start the show,
 * next slide and previous slide. Each command has a blocking form and a Begin/End pair, and none
 * returns a value. A server fault surfaces as an exception from the blocking call or from the End
 * method. The constructor sets a default endpoint; Form1 replaces Url with the selected device
 * before each command.
 */
namespace PowerPointCtrl.WebReference1 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="slideshowServiceSoapBinding", Namespace="http://localhost:8080/axis/services/slideshowService")]
    public class SlideshowImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public SlideshowImplService() {
            this.Url = "http://203.0.113.240:8080/axis/services/slideshowService";
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://osgi.slidecontrol.example", ResponseNamespace="http://localhost:8080/axis/services/slideshowService")]
        public void startSlideshow() {
            // The empty argument array sends a request with no parameters. The reply is discarded,
            // so success is known only by the absence of an exception.
            this.Invoke("startSlideshow", new object[0]);
        }
        
        public System.IAsyncResult BeginstartSlideshow(System.AsyncCallback callback, object asyncState) {
            // Returns at once; call EndstartSlideshow with the result to learn whether the command
            // failed.
            return this.BeginInvoke("startSlideshow", new object[0], callback, asyncState);
        }
        
        public void EndstartSlideshow(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://osgi.slidecontrol.example", ResponseNamespace="http://localhost:8080/axis/services/slideshowService")]
        public void nextSlide() {
            this.Invoke("nextSlide", new object[0]);
        }
        
        public System.IAsyncResult BeginnextSlide(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("nextSlide", new object[0], callback, asyncState);
        }
        
        public void EndnextSlide(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://osgi.slidecontrol.example", ResponseNamespace="http://localhost:8080/axis/services/slideshowService")]
        public void previousSlide() {
            // Same shape as nextSlide; only the operation name differs.
            this.Invoke("previousSlide", new object[0]);
        }
        
        public System.IAsyncResult BeginpreviousSlide(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("previousSlide", new object[0], callback, asyncState);
        }
        
        public void EndpreviousSlide(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
