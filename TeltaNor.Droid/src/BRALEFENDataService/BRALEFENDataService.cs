namespace TeltaNor.Droid.BRALEFENDataService
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="BRALEFENDataServiceSoap", Namespace="http://vendor.example/BRALEFENDataService/1203")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Packet))]
	public partial class BRALEFENDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {

		private System.Threading.SendOrPostCallback DownloadFile1OperationCompleted;

		private System.Threading.SendOrPostCallback UploadFile1OperationCompleted;

		/// <remarks/>
		public BRALEFENDataService() {
			this.Url = "http://localhost/BRALEFENDataService/BRALEFENDataService.asmx";
		}

		/// <remarks/>
		public event DownloadFile1CompletedEventHandler DownloadFile1Completed;

		/// <remarks/>
		public event UploadFile1CompletedEventHandler UploadFile1Completed;

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/Initialize", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public BoolPacket Initialize() {
			object[] results = this.Invoke("Initialize", new object[] {});
			return ((BoolPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/UnInitialize", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void UnInitialize() {
			this.Invoke("UnInitialize", new object[] {});
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/GetDatabaseList", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public StringPacket GetDatabaseList() {
			object[] results = this.Invoke("GetDatabaseList", new object[] {});
			return ((StringPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/GetMobileUserList", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public StringPacket GetMobileUserList(int nTimeout) {
			object[] results = this.Invoke("GetMobileUserList", new object[] {
						nTimeout});
			return ((StringPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/LogIn", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public BoolPacket LogIn(string strDatabase) {
			object[] results = this.Invoke("LogIn", new object[] {
						strDatabase});
			return ((BoolPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/GetGenericList", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public StringPacket GetGenericList(string strDBName, int iMaxRecords, string strObjectId, string strSql, int nTimeout, string strLanguage, bool bAdmin) {
			object[] results = this.Invoke("GetGenericList", new object[] {
						strDBName,
						iMaxRecords,
						strObjectId,
						strSql,
						nTimeout,
						strLanguage,
						bAdmin});
			return ((StringPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/ExportRoute", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public StringPacket ExportRoute(string strDBName, string strRoute, string strDriver, uint iDownloadMethod, int iMaxFileSize, bool bDownloadEmptyRoute) {
			object[] results = this.Invoke("ExportRoute", new object[] {
						strDBName,
						strRoute,
						strDriver,
						iDownloadMethod,
						iMaxFileSize,
						bDownloadEmptyRoute});
			return ((StringPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/ImportRoute", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public BoolPacket ImportRoute(string strDBName, string strImportDirectory, string strDriver, uint iDownloadMethod, int iMaxFileSize, string strReadingUserIDPrefix, string strReadingUserIDSuffix, string strImageDirectory, string strDocumentDirectory, bool bUpdateDueStatuses, bool bGenerateWorkOrd, string strWorkOrdStart, string strWorkOrdEnd) {
			object[] results = this.Invoke("ImportRoute", new object[] {
						strDBName,
						strImportDirectory,
						strDriver,
						iDownloadMethod,
						iMaxFileSize,
						strReadingUserIDPrefix,
						strReadingUserIDSuffix,
						strImageDirectory,
						strDocumentDirectory,
						bUpdateDueStatuses,
						bGenerateWorkOrd,
						strWorkOrdStart,
						strWorkOrdEnd});
			return ((BoolPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/CreateImportRouteDirectory", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public StringPacket CreateImportRouteDirectory(string strDBName, string strRoutes, string strDriver) {
			object[] results = this.Invoke("CreateImportRouteDirectory", new object[] {
						strDBName,
						strRoutes,
						strDriver});
			return ((StringPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/DownloadFile", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public ByteArrayPacket DownloadFile(string strDBName, string strFileName) {
			object[] results = this.Invoke("DownloadFile", new object[] {
						strDBName,
						strFileName});
			return ((ByteArrayPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/DownloadFile1", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public ByteArrayPacket DownloadFile1(string strDBName, string strFileName) {
			object[] results = this.Invoke("DownloadFile1", new object[] {
						strDBName,
						strFileName});
			return ((ByteArrayPacket)(results[0]));
		}

		/// <remarks/>
		public void DownloadFile1Async(string strDBName, string strFileName, object userState) {
			if ((this.DownloadFile1OperationCompleted == null)) {
				this.DownloadFile1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadFile1OperationCompleted);
			}
			this.InvokeAsync("DownloadFile1", new object[] {
						strDBName,
						strFileName}, this.DownloadFile1OperationCompleted, userState);
		}

		private void OnDownloadFile1OperationCompleted(object arg) {
			if ((this.DownloadFile1Completed != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.DownloadFile1Completed(this, new DownloadFile1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/UploadFile", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public BoolPacket UploadFile(string strDBName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] byteFile, string strFileName) {
			object[] results = this.Invoke("UploadFile", new object[] {
						strDBName,
						byteFile,
						strFileName});
			return ((BoolPacket)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/UploadFile1", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public BoolPacket UploadFile1(string strDBName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] byteFile, string strFileName) {
			object[] results = this.Invoke("UploadFile1", new object[] {
						strDBName,
						byteFile,
						strFileName});
			return ((BoolPacket)(results[0]));
		}

		/// <remarks/>
		public void UploadFile1Async(string strDBName, byte[] byteFile, string strFileName, object userState) {
			if ((this.UploadFile1OperationCompleted == null)) {
				this.UploadFile1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadFile1OperationCompleted);
			}
			this.InvokeAsync("UploadFile1", new object[] {
						strDBName,
						byteFile,
						strFileName}, this.UploadFile1OperationCompleted, userState);
		}

		private void OnUploadFile1OperationCompleted(object arg) {
			if ((this.UploadFile1Completed != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.UploadFile1Completed(this, new UploadFile1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BRALEFENDataService/1203/DeleteDirectory", RequestNamespace="http://vendor.example/BRALEFENDataService/1203", ResponseNamespace="http://vendor.example/BRALEFENDataService/1203", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public BoolPacket DeleteDirectory(string strDBName, string strDirectory, bool bRecursive) {
			object[] results = this.Invoke("DeleteDirectory", new object[] {
						strDBName,
						strDirectory,
						bRecursive});
			return ((BoolPacket)(results[0]));
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
	public delegate void DownloadFile1CompletedEventHandler(object sender, DownloadFile1CompletedEventArgs e);

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
	public delegate void UploadFile1CompletedEventHandler(object sender, UploadFile1CompletedEventArgs e);

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class UploadFile1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		private object[] results;

		internal UploadFile1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
				base(exception, cancelled, userState) {
			this.results = results;
		}

		/// <remarks/>
		public BoolPacket Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((BoolPacket)(this.results[0]));
			}
		}
	}
}
