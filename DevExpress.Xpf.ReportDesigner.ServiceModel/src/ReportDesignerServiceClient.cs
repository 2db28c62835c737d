/*
 * Wraps an asynchronous report designer service channel in an event-based client. Each public
 * Async method starts the matching Begin call on the channel and passes a private callback. When
 * the call finishes, that callback calls the End method and raises the matching Completed event.
 * The event carries either the result or the caught exception, plus the caller's asyncState. A
 * factory class builds this client from a channel.
 */
#region Using Directives

using System;
using System.ServiceModel;
using System.ComponentModel;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.ServiceModel;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.XamlExport;
using DevExpress.XtraReports.ServiceModel;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;

#endregion Using Directives


namespace DevExpress.Xpf.ReportDesigner.ServiceModel {
	/// <summary>
	/// Adds the designer operations to the preview client it derives from. It follows one pattern
	/// throughout: an Async starter, a public Completed event, a handler getter and a callback.
	/// </summary>
	public class ReportDesignerServiceClient : ReportServiceClient, IReportDesignerServiceClient {
		#region Properties
		/// <summary>
		/// Every Begin and End call below goes through this view of base.Channel. If the base
		/// channel did not implement IAsyncReportDesignerService, the cast would throw
		/// InvalidCastException here.
		/// </summary>
		protected IAsyncReportDesignerService Channel { get { return (IAsyncReportDesignerService)base.Channel; } }
		#endregion Properties
		public ReportDesignerServiceClient(IAsyncReportDesignerService channel) : base(channel) { }
		#region IReportDesignerServiceClient implementation
		/// <summary>
		/// Returns as soon as the request is sent. The designer page, or the failure, arrives only
		/// through StartDesignCompleted. asyncState is carried by the IAsyncResult so the callback
		/// can hand it back to the caller unchanged.
		/// </summary>
		public void StartDesignAsync(InstanceIdentity identity, XamlCompatibility compatibility, object asyncState) {
			AsyncCallback callback = new AsyncCallback(StartDesignCallback);
			Channel.BeginStartDesign(identity, compatibility, callback, asyncState);
		}
		public event EventHandler<ScalarOperationCompletedEventArgs<ReportDesignerPage>> StartDesignCompleted;
		/// <summary>
		/// Saving returns no value, so SaveReportCompleted uses plain AsyncCompletedEventArgs
		/// rather than a scalar result.
		/// </summary>
		public void SaveReportAsync(ReportSessionId reportId, object asyncState) {
			AsyncCallback callback = new AsyncCallback(SaveReportCallback);
			Channel.BeginSaveReport(reportId, callback, asyncState);
		}
		public event EventHandler<AsyncCompletedEventArgs> SaveReportCompleted;
		/// <summary>
		/// Sends the whole editActions array in a single request. The string reply is delivered
		/// through InvokeReportEditingCompleted.
		/// </summary>
		public void InvokeReportEditingAsync(ReportSessionId reportId, EditActionBase[] editActions, object asyncState) {
			AsyncCallback callback = new AsyncCallback(InvokeReportEditingCallback);
			Channel.BeginInvokeReportEditing(reportId, editActions, callback, asyncState);
		}
		public event EventHandler<ScalarOperationCompletedEventArgs<string>> InvokeReportEditingCompleted;
		public void ClearReportAsync(ReportSessionId reportId, object asyncState) {
			AsyncCallback callback = new AsyncCallback(ClearReportCallback);
			Channel.BeginClearReport(reportId, callback, asyncState);
		}
		public event EventHandler<AsyncCompletedEventArgs> ClearReportCompleted;
		/// <summary>
		/// Asks for the data sources of one report session. The other field list queries below are
		/// keyed by a DataSourceId and a data member instead.
		/// </summary>
		public void GetDataSourcesForFieldListAsync(ReportSessionId reportId, object asyncState) {
			AsyncCallback callback = new AsyncCallback(GetDataSourcesForFieldListCallback);
			Channel.BeginGetDataSourcesForFieldList(reportId, callback, asyncState);
		}
		public event EventHandler<ScalarOperationCompletedEventArgs<DataSourceInformation[]>> GetDataSourcesForFieldListCompleted;
		/// <summary>
		/// dataMember is passed to the service as given, together with the data source id, and is
		/// not checked here.
		/// </summary>
		public void GetDataSourceDisplayNameForFieldListAsync(DataSourceId dataSourceId, string dataMember, object asyncState) {
			AsyncCallback callback = new AsyncCallback(GetDataSourceDisplayNameForFieldListCallback);
			Channel.BeginGetDataSourceDisplayNameForFieldList(dataSourceId, dataMember, callback, asyncState);
		}
		public event EventHandler<ScalarOperationCompletedEventArgs<string>> GetDataSourceDisplayNameForFieldListCompleted;
		public void GetItemPropertiesForFieldListAsync(DataSourceId dataSourceId, string dataMember, object asyncState) {
			AsyncCallback callback = new AsyncCallback(GetItemPropertiesForFieldListCallback);
			Channel.BeginGetItemPropertiesForFieldList(dataSourceId, dataMember, callback, asyncState);
		}
		public event EventHandler<ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>> GetItemPropertiesForFieldListCompleted;
		public void GetListItemPropertiesForFieldListAsync(DataSourceId dataSourceId, string dataMember, object asyncState) {
			AsyncCallback callback = new AsyncCallback(GetListItemPropertiesForFieldListCallback);
			Channel.BeginGetListItemPropertiesForFieldList(dataSourceId, dataMember, callback, asyncState);
		}
		public event EventHandler<ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>> GetListItemPropertiesForFieldListCompleted;
		#endregion IReportDesignerServiceClient implementation

		#region Callbacks
		/// <summary>
		/// The empty anonymous delegate lets the callback invoke the event even when no one has
		/// subscribed, without a null check. Reading the event field once also gives a single
		/// snapshot of the subscriber list.
		/// </summary>
		EventHandler<ScalarOperationCompletedEventArgs<ReportDesignerPage>> GetStartDesignCompletedHandlers() {
			return StartDesignCompleted ?? delegate { };
		}
		/// <summary>
		/// Runs when the service call completes. EndStartDesign throws any error from the call. The
		/// catch turns that error into event args with a null page, so subscribers learn of
		/// failures only through the Error value.
		/// </summary>
		void StartDesignCallback(IAsyncResult result) {
			try {
				ReportDesignerPage res = Channel.EndStartDesign(result);
				GetStartDesignCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<ReportDesignerPage>(res, null, result.AsyncState));
			} catch(Exception e) {
				GetStartDesignCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<ReportDesignerPage>(null, e, result.AsyncState));
			}
		}
		/// <summary>
		/// Cancelled is always false because these calls are never cancelled. The result argument
		/// is not read, and outhandle becomes the UserState of the event args.
		/// </summary>
		AsyncCompletedEventArgs CreateArgs(Exception e, object outhandle, IAsyncResult result) {
			return new AsyncCompletedEventArgs(e, false, outhandle);
		}
		EventHandler<AsyncCompletedEventArgs> GetSaveReportCompletedHandlers() {
			return SaveReportCompleted ?? delegate { };
		}
		/// <summary>
		/// EndSaveReport must be called to finish the request and surface its error. There is no
		/// value to pass on, so only the error and the state reach SaveReportCompleted.
		/// </summary>
		void SaveReportCallback(IAsyncResult result) {
			try {
				Channel.EndSaveReport(result);
				GetSaveReportCompletedHandlers()(this, CreateArgs(null, result.AsyncState, result));
			} catch(Exception e) {
				GetSaveReportCompletedHandlers()(this, CreateArgs(e, result.AsyncState, result));
			}
		}
		EventHandler<ScalarOperationCompletedEventArgs<string>> GetInvokeReportEditingCompletedHandlers() {
			return InvokeReportEditingCompleted ?? delegate { };
		}
		/// <summary>
		/// Same as the start design callback, but the End result is cast to string. If the cast
		/// fails, the catch reports it like a service error.
		/// </summary>
		void InvokeReportEditingCallback(IAsyncResult result) {
			try {
				string res = (string)(Channel.EndInvokeReportEditing(result));
				GetInvokeReportEditingCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<string>(res, null, result.AsyncState));
			} catch(Exception e) {
				GetInvokeReportEditingCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<string>(null, e, result.AsyncState));
			}
		}
		EventHandler<AsyncCompletedEventArgs> GetClearReportCompletedHandlers() {
			return ClearReportCompleted ?? delegate { };
		}
		/// <summary>
		/// Mirrors SaveReportCallback for clearing a session: success yields null Error, and
		/// failure yields the caught exception.
		/// </summary>
		void ClearReportCallback(IAsyncResult result) {
			try {
				Channel.EndClearReport(result);
				GetClearReportCompletedHandlers()(this, CreateArgs(null, result.AsyncState, result));
			} catch(Exception e) {
				GetClearReportCompletedHandlers()(this, CreateArgs(e, result.AsyncState, result));
			}
		}
		EventHandler<ScalarOperationCompletedEventArgs<DataSourceInformation[]>> GetGetDataSourcesForFieldListCompletedHandlers() {
			return GetDataSourcesForFieldListCompleted ?? delegate { };
		}
		/// <summary>
		/// On success, subscribers get the array as returned by the channel. On failure they get
		/// null plus the exception, so a null array alone does not mean the call failed.
		/// </summary>
		void GetDataSourcesForFieldListCallback(IAsyncResult result) {
			try {
				DataSourceInformation[] res = (DataSourceInformation[])(Channel.EndGetDataSourcesForFieldList(result));
				GetGetDataSourcesForFieldListCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<DataSourceInformation[]>(res, null, result.AsyncState));
			} catch(Exception e) {
				GetGetDataSourcesForFieldListCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<DataSourceInformation[]>(null, e, result.AsyncState));
			}
		}
		EventHandler<ScalarOperationCompletedEventArgs<string>> GetGetDataSourceDisplayNameForFieldListCompletedHandlers() {
			return GetDataSourceDisplayNameForFieldListCompleted ?? delegate { };
		}
		/// <summary>
		/// Raises the display name event with the string from the service, or with null and the
		/// error.
		/// </summary>
		void GetDataSourceDisplayNameForFieldListCallback(IAsyncResult result) {
			try {
				string res = (string)(Channel.EndGetDataSourceDisplayNameForFieldList(result));
				GetGetDataSourceDisplayNameForFieldListCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<string>(res, null, result.AsyncState));
			} catch(Exception e) {
				GetGetDataSourceDisplayNameForFieldListCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<string>(null, e, result.AsyncState));
			}
		}
		EventHandler<ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>> GetGetItemPropertiesForFieldListCompletedHandlers() {
			return GetItemPropertiesForFieldListCompleted ?? delegate { };
		}
		/// <summary>
		/// Delivers the item property descriptors for the given data source and member. Exceptions
		/// from the End call or the cast go to subscribers instead of propagating.
		/// </summary>
		void GetItemPropertiesForFieldListCallback(IAsyncResult result) {
			try {
				PropertyDescriptorProxy[] res = (PropertyDescriptorProxy[])(Channel.EndGetItemPropertiesForFieldList(result));
				GetGetItemPropertiesForFieldListCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>(res, null, result.AsyncState));
			} catch(Exception e) {
				GetGetItemPropertiesForFieldListCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>(null, e, result.AsyncState));
			}
		}
		EventHandler<ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>> GetGetListItemPropertiesForFieldListCompletedHandlers() {
			return GetListItemPropertiesForFieldListCompleted ?? delegate { };
		}
		/// <summary>
		/// Works exactly like the item property callback but completes the list item property
		/// request. Its results go to their own event.
		/// </summary>
		void GetListItemPropertiesForFieldListCallback(IAsyncResult result) {
			try {
				PropertyDescriptorProxy[] res = (PropertyDescriptorProxy[])(Channel.EndGetListItemPropertiesForFieldList(result));
				GetGetListItemPropertiesForFieldListCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>(res, null, result.AsyncState));
			} catch(Exception e) {
				GetGetListItemPropertiesForFieldListCompletedHandlers()(this, new ScalarOperationCompletedEventArgs<PropertyDescriptorProxy[]>(null, e, result.AsyncState));
			}
		}
		#endregion Callbacks
	}

	/// <summary>
	/// Plugs the designer client into the generic factory. The factory supplies the channel, and
	/// this override only wraps it.
	/// </summary>
	public class ReportDesignerServiceClientFactory : ServiceClientFactory<IReportDesignerServiceClient, IAsyncReportDesignerService>, IReportDesignerServiceClientFactory {
		/// <summary>
		/// Each call creates a new client around the given channel. Subscribers attach to that
		/// client's events, so clients created by separate calls do not share events.
		/// </summary>
		protected override IReportDesignerServiceClient CreateClient(IAsyncReportDesignerService channel) {
			return new ReportDesignerServiceClient(channel);
		}
	}
}
