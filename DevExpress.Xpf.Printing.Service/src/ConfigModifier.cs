/*
 * Adds an export service's entries to a project's .config file: a connection string for the
 * database file, plus WCF bindings, behaviors and a service with three endpoints. Modify is the
 * only public entry point. It runs the steps in a fixed order, saves the Configuration to disk,
 * and then asks Visual Studio to save the matching project item. Each step adds an entry only when
 * no entry with that name exists, so running it again on a file that already has the entries
 * leaves them unchanged. Subclasses reuse the whole flow and change only the protected element
 * names and contract.
 */
using System;
using System.Configuration;
using EnvDTE;
using System.ServiceModel.Configuration;
using System.ServiceModel;

namespace DevExpress.Xpf.Printing.Service {
    /// <summary>
    /// Writes a fixed set of service settings into an opened Configuration; construction only
    /// stores its inputs, and nothing is written until Modify runs.
    /// </summary>
    public class ConfigModifier {
        private Configuration configuration;
        private Project project;
        /// <summary>
        /// Protected so a subclass constructor can replace it after this constructor has run; every
        /// name is read only when Modify runs, so the replacement values are the ones that get
        /// written.
        /// </summary>
        protected ElementNames elementNames;
        private string dbFile;
        private string rootNamespace;
        private string safeItemRootName;
        /// <summary>
        /// Contract of the basicHttpBinding endpoint; the REST endpoint's contract is fixed in
        /// ConfigureServices and does not use this field.
        /// </summary>
        protected string contract = "DevExpress.Xpf.Printing.Service.IExportService";
        private string serviceName;
        /// <summary>
        /// Built on first read and cached. For example, rootNamespace "MyApp" and safeItemRootName
        /// "Export1" give "MyApp.Export1", while a null or empty rootNamespace gives just
        /// "Export1".
        /// </summary>
        private string ServiceName {
            get {
                if (serviceName == null)
                    serviceName = !string.IsNullOrEmpty(rootNamespace) ? rootNamespace + '.' + safeItemRootName : safeItemRootName;
                return serviceName;
            }
        }
        internal ConfigModifier(Project project, Configuration configuration, string dbFile, string rootNamespace, string safeItemRootName) {
            this.project = project;
            this.configuration = configuration;
            // Default names for the export service; ReportConfigModifier overwrites them.
            this.elementNames = new ElementNames("ExportServiceBehavior", "ExportServiceRestBehavior", "ExportServiceBinding", "ExportServiceRestBinding");
            this.dbFile = dbFile;
            this.rootNamespace = rootNamespace;
            this.safeItemRootName = safeItemRootName;
        }
        public void Modify() {
            // The database file goes after |DataDirectory|/ in the connection string, so it
            // resolves under the application's data directory.
            string value = "XpoProvider=MSAccess;Provider=Microsoft.Jet.OLEDB.4.0;Mode=Share Deny None;data source=|DataDirectory|/" + dbFile + ";user id=Admin;password=;";
            // The connection string is named after the config section constant, and an existing
            // string with that name is kept.
            SetValue(configuration.ConnectionStrings.ConnectionStrings, ConfigSections.Native.ConfigurationDefaultConstants.ConfigSectionName, value);
            // Every WCF step returns early when the file has no system.serviceModel section group,
            // so in that case only the connection string is written.
            ConfigureBindings();
            ConfigureBehaviors();
            ConfigureServices();
            // Writes the changed configuration to its file.
            configuration.Save();
            // Looks up the file by its path in the solution and saves it if Visual Studio marks it
            // as unsaved.
            ForceSaveProjectItem(project.DTE.Solution, configuration.FilePath);
        }
        /// <summary>
        /// Adds a streamed basicHttpBinding and a streamed webHttpBinding under the configured
        /// names, skipping each one whose name already exists.
        /// </summary>
        private void ConfigureBindings() {
            ConfigurationSectionGroup sectionGroup = configuration.GetSectionGroup(@"system.serviceModel");
            if(sectionGroup == null)
                return;
            BindingsSection bindings = (BindingsSection)sectionGroup.Sections["bindings"];
            // One limit serves as both the maximum received message size and the reader quota's
            // maximum array length.
            const int maxSize = 2097152;
            if(!bindings.BasicHttpBinding.Bindings.ContainsKey(this.elementNames.BindingName)) {
                BasicHttpBindingElement basicBinding = new BasicHttpBindingElement(this.elementNames.BindingName) { MaxReceivedMessageSize = maxSize, TransferMode = TransferMode.Streamed };
                basicBinding.ReaderQuotas.MaxArrayLength = maxSize;
                bindings.BasicHttpBinding.Bindings.Add(basicBinding);
            }
            // The webHttpBinding collection is found by type among all binding collections; if
            // there is none, no REST binding is added.
            WebHttpBindingCollectionElement webHttpBindingCollectionElement = bindings.BindingCollections.Find(el => el is WebHttpBindingCollectionElement) as WebHttpBindingCollectionElement;
            if(webHttpBindingCollectionElement != null && !webHttpBindingCollectionElement.Bindings.ContainsKey(this.elementNames.RestBindingName)) {
                WebHttpBindingElement webBinding = new WebHttpBindingElement(this.elementNames.RestBindingName) { TransferMode = TransferMode.Streamed };
                webHttpBindingCollectionElement.Bindings.Add(webBinding);
            }
        }
        /// <summary>
        /// Adds one service named ServiceName unless a service with that name already exists. An
        /// existing service is kept as it is, so its endpoints are not checked or added to.
        /// </summary>
        private void ConfigureServices() {
            ConfigurationSectionGroup sectionGroup = configuration.GetSectionGroup(@"system.serviceModel");
            if(sectionGroup == null)
                return;
            ServicesSection servicesSection = sectionGroup.Sections["services"] as ServicesSection;
            if(servicesSection.Services.ContainsKey(this.ServiceName))
                return;
            ServiceElement serviceElement = new ServiceElement(this.ServiceName);
            // The service-level behavior must match the name that ConfigureBehaviors adds.
            serviceElement.BehaviorConfiguration = this.elementNames.BehaviorName;
            ServiceEndpointElement endpoint = new ServiceEndpointElement();
            endpoint.Binding = "basicHttpBinding";
            endpoint.BindingConfiguration = this.elementNames.BindingName;
            endpoint.Contract = this.contract;
            // The REST endpoint needs the web binding and the endpoint behavior holding
            // WebHttpElement, both added under the RestBindingName and RestBehaviorName names.
            ServiceEndpointElement endpointRest = new ServiceEndpointElement();
            endpointRest.Binding = "webHttpBinding";
            endpointRest.BindingConfiguration = this.elementNames.RestBindingName;
            endpointRest.BehaviorConfiguration = this.elementNames.RestBehaviorName;
            // The relative addresses "rest" and "mex" put these endpoints under the service's base
            // address, while the basic endpoint keeps the base address itself.
            endpointRest.Address = new Uri("rest", UriKind.Relative);
            endpointRest.Contract = "DevExpress.Xpf.Printing.Service.IExportServiceRest";
            ServiceEndpointElement mex = new ServiceEndpointElement();
            mex.Binding = "mexHttpBinding";
            mex.Address = new Uri("mex", UriKind.Relative);
            mex.Contract = "IMetadataExchange";
            serviceElement.Endpoints.Add(endpoint);
            serviceElement.Endpoints.Add(endpointRest);
            serviceElement.Endpoints.Add(mex);
            servicesSection.Services.Add(serviceElement);
        }
        /// <summary>
        /// Adds a service behavior that enables HTTP GET metadata and leaves exception details out
        /// of faults, plus an endpoint behavior holding WebHttpElement; each is added only if its
        /// name is not taken.
        /// </summary>
        private void ConfigureBehaviors() {
            ConfigurationSectionGroup sectionGroup = configuration.GetSectionGroup(@"system.serviceModel");
            if(sectionGroup == null)
                return;
            BehaviorsSection behaviorsSection = sectionGroup.Sections["behaviors"] as BehaviorsSection;
            if(!behaviorsSection.ServiceBehaviors.ContainsKey(this.elementNames.BehaviorName)) {
                ServiceBehaviorElement behaviorElement = new ServiceBehaviorElement(this.elementNames.BehaviorName);
                ServiceMetadataPublishingElement metadata = new ServiceMetadataPublishingElement();
                metadata.HttpGetEnabled = true;
                behaviorElement.Add(metadata);
                ServiceDebugElement debug = new ServiceDebugElement();
                debug.IncludeExceptionDetailInFaults = false;
                behaviorElement.Add(debug);
                behaviorsSection.ServiceBehaviors.Add(behaviorElement);
            }
            if(!behaviorsSection.EndpointBehaviors.ContainsKey(this.elementNames.RestBehaviorName)) {
                EndpointBehaviorElement restBehaviorElement = new EndpointBehaviorElement(this.elementNames.RestBehaviorName);
                restBehaviorElement.Add(new WebHttpElement());
                behaviorsSection.EndpointBehaviors.Add(restBehaviorElement);
            }
        }
        /// <summary>
        /// Adds a new section group holding the given section only when no group with that name
        /// exists; an existing group is left unchanged.
        /// </summary>
        private static void SetValue(ConfigurationSectionGroupCollection settings, string groupName, string sectionName, ConfigurationSection section) {
            if(settings[groupName] == null) {
                ConfigurationSectionGroup sectionGroup = new ConfigurationSectionGroup();
                settings.Add(groupName, sectionGroup);
                sectionGroup.Sections.Add(sectionName, section);
            }
        }
        /// <summary>
        /// Adds the connection string only when none with this name exists, so an existing value is
        /// never overwritten.
        /// </summary>
        private static void SetValue(ConnectionStringSettingsCollection settings, string name, string value) {
            if(settings[name] == null)
                settings.Add(new ConnectionStringSettings(name, value));
        }
        /// <summary>
        /// FindProjectItem returns null when the path is not part of the solution, and then nothing
        /// is saved.
        /// </summary>
        private static void ForceSaveProjectItem(Solution solution, string path) {
            ProjectItem projectItem = solution.FindProjectItem(path);
            if(projectItem != null && !projectItem.Saved)
                projectItem.Save();
        }
    }
}
