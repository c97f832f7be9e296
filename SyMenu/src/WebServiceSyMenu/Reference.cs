namespace SyMenu.WebServiceSyMenu {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <remarks>
    /// SOAP client of the maker's update service. Its address is the setting
    /// SyMenu_WebServiceSyMenu_SyMenu (SyMenu.exe.config), the maker's service by default.
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="SyMenuSoap", Namespace="http://tempuri.org/")]
    public partial class SyMenu : SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CheckVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadSyMenuOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadUpdaterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUpdaterOperationCompleted;
        
        /// <remarks/>
        public SyMenu() {
            this.Url = global::SyMenu.Properties.Settings.Default.SyMenu_WebServiceSyMenu_SyMenu;
        }
        
        /// <remarks/>
        public event CheckVersionCompletedEventHandler CheckVersionCompleted;
        
        /// <remarks/>
        public event DownloadSyMenuCompletedEventHandler DownloadSyMenuCompleted;
        
        /// <remarks/>
        public event DownloadUpdaterCompletedEventHandler DownloadUpdaterCompleted;
        
        /// <remarks/>
        public event GetNewVersionCompletedEventHandler GetNewVersionCompleted;
        
        /// <remarks/>
        public event GetUpdaterCompletedEventHandler GetUpdaterCompleted;
        
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/CheckVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string CheckVersion(string xml) {
            object[] results = this.Invoke("CheckVersion", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CheckVersionAsync(string xml) {
            this.CheckVersionAsync(xml, null);
        }
        
        /// <remarks/>
        public void CheckVersionAsync(string xml, object userState) {
            if ((this.CheckVersionOperationCompleted == null)) {
                this.CheckVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckVersionOperationCompleted);
            }
            this.InvokeAsync("CheckVersion", new object[] {
                        xml}, this.CheckVersionOperationCompleted, userState);
        }
        
        private void OnCheckVersionOperationCompleted(object arg) {
            if ((this.CheckVersionCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.CheckVersionCompleted(this, new CheckVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DownloadSyMenu", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType="base64Binary")]
        public byte[] DownloadSyMenu(string xml) {
            object[] results = this.Invoke("DownloadSyMenu", new object[] {
                        xml});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void DownloadSyMenuAsync(string xml) {
            this.DownloadSyMenuAsync(xml, null);
        }
        
        /// <remarks/>
        public void DownloadSyMenuAsync(string xml, object userState) {
            if ((this.DownloadSyMenuOperationCompleted == null)) {
                this.DownloadSyMenuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadSyMenuOperationCompleted);
            }
            this.InvokeAsync("DownloadSyMenu", new object[] {
                        xml}, this.DownloadSyMenuOperationCompleted, userState);
        }
        
        private void OnDownloadSyMenuOperationCompleted(object arg) {
            if ((this.DownloadSyMenuCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DownloadSyMenuCompleted(this, new DownloadSyMenuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DownloadUpdater", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType="base64Binary")]
        public byte[] DownloadUpdater(string xml) {
            object[] results = this.Invoke("DownloadUpdater", new object[] {
                        xml});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void DownloadUpdaterAsync(string xml) {
            this.DownloadUpdaterAsync(xml, null);
        }
        
        /// <remarks/>
        public void DownloadUpdaterAsync(string xml, object userState) {
            if ((this.DownloadUpdaterOperationCompleted == null)) {
                this.DownloadUpdaterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadUpdaterOperationCompleted);
            }
            this.InvokeAsync("DownloadUpdater", new object[] {
                        xml}, this.DownloadUpdaterOperationCompleted, userState);
        }
        
        private void OnDownloadUpdaterOperationCompleted(object arg) {
            if ((this.DownloadUpdaterCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DownloadUpdaterCompleted(this, new DownloadUpdaterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetNewVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType="base64Binary")]
        public byte[] GetNewVersion(string xml) {
            object[] results = this.Invoke("GetNewVersion", new object[] {
                        xml});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetNewVersionAsync(string xml) {
            this.GetNewVersionAsync(xml, null);
        }
        
        /// <remarks/>
        public void GetNewVersionAsync(string xml, object userState) {
            if ((this.GetNewVersionOperationCompleted == null)) {
                this.GetNewVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewVersionOperationCompleted);
            }
            this.InvokeAsync("GetNewVersion", new object[] {
                        xml}, this.GetNewVersionOperationCompleted, userState);
        }
        
        private void OnGetNewVersionOperationCompleted(object arg) {
            if ((this.GetNewVersionCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetNewVersionCompleted(this, new GetNewVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetUpdater", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType="base64Binary")]
        public byte[] GetUpdater(string xml) {
            object[] results = this.Invoke("GetUpdater", new object[] {
                        xml});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUpdaterAsync(string xml) {
            this.GetUpdaterAsync(xml, null);
        }
        
        /// <remarks/>
        public void GetUpdaterAsync(string xml, object userState) {
            if ((this.GetUpdaterOperationCompleted == null)) {
                this.GetUpdaterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUpdaterOperationCompleted);
            }
            this.InvokeAsync("GetUpdater", new object[] {
                        xml}, this.GetUpdaterOperationCompleted, userState);
        }
        
        private void OnGetUpdaterOperationCompleted(object arg) {
            if ((this.GetUpdaterCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetUpdaterCompleted(this, new GetUpdaterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CheckVersionCompletedEventHandler(object sender, CheckVersionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DownloadSyMenuCompletedEventHandler(object sender, DownloadSyMenuCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DownloadUpdaterCompletedEventHandler(object sender, DownloadUpdaterCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetNewVersionCompletedEventHandler(object sender, GetNewVersionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetUpdaterCompletedEventHandler(object sender, GetUpdaterCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class CheckVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class DownloadSyMenuCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DownloadSyMenuCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class DownloadUpdaterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DownloadUpdaterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class GetNewVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetNewVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class GetUpdaterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUpdaterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
}
