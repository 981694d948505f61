using System.Xml;
using System.Xml.Serialization;

namespace TeltaNor.Droid.BRALEFENDataService
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(StringPacket))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(BoolPacket))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ByteArrayPacket))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/BRALEFENDataService/1203")]
	public class Packet {

		private bool bSucceedField;

		private string requestedFuncField;

		private string messageField;

		private int errorCodeField;

		/// <remarks/>
		public bool bSucceed {
			get {
				return this.bSucceedField;
			}
			set {
				this.bSucceedField = value;
			}
		}

		/// <remarks/>
		public string requestedFunc {
			get {
				return this.requestedFuncField;
			}
			set {
				this.requestedFuncField = value;
			}
		}

		/// <remarks/>
		public string message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}

		/// <remarks/>
		public int ErrorCode {
			get {
				return this.errorCodeField;
			}
			set {
				this.errorCodeField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/BRALEFENDataService/1203")]
	public class ByteArrayPacket : Packet {

		private byte[] bufferField;

		private int statusField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
		public byte[] buffer {
			get {
				return this.bufferField;
			}
			set {
				this.bufferField = value;
			}
		}

		/// <remarks/>
		public int status {
			get {
				return this.statusField;
			}
			set {
				this.statusField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/BRALEFENDataService/1203")]
	public class BoolPacket : Packet {

		private bool valueField;

		/// <remarks/>
		public bool value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/BRALEFENDataService/1203")]
	public class StringPacket : Packet {

		private string valueField;

		/// <remarks/>
		public string value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}

namespace TeltaNor.Droid.BRALEFENDataService
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ImportRouteEx1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		private object[] results;

		internal ImportRouteEx1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class DownloadFile1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		private object[] results;

		internal DownloadFile1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
				base(exception, cancelled, userState) {
			this.results = results;
		}

		/// <remarks/>
		public ByteArrayPacket Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((ByteArrayPacket)(this.results[0]));
			}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class InitializeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		private object[] results;

		internal InitializeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GetDatabaseListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		private object[] results;

		internal GetDatabaseListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
				base(exception, cancelled, userState) {
			this.results = results;
		}

		/// <remarks/>
		public StringPacket Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((StringPacket)(this.results[0]));
			}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GetGenericListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		private object[] results;

		internal GetGenericListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
				base(exception, cancelled, userState) {
			this.results = results;
		}

		/// <remarks/>
		public StringPacket Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((StringPacket)(this.results[0]));
			}
		}
	}
}
