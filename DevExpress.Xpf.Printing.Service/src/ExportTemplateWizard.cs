/*
 * Implements Visual Studio's template wizard hooks to set up the configuration file once an export
 * service item has been generated. RunStarted keeps the replacements dictionary,
 * ProjectItemFinishedGenerating keeps the first generated item, and RunFinished uses both to find
 * web.config or, failing that, app.config in the project folder and run a ConfigModifier on it.
 * ReportTemplateWizard changes only the database file name and which modifier is created. The
 * trailing EnvDTE interfaces declare just the COM members this code calls.
 */
namespace DevExpress.Xpf.Printing.Service {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Configuration;

    using EnvDTE;

    using Microsoft.VisualStudio.TemplateWizard;
    using DevExpress.Xpf.Printing.Service.ConfigSections.Native;

    class ExportTemplateWizard : IWizard {
        protected ProjectItem projectItem;
        Dictionary<string, string> replacementsDictionary;
        /// <summary>
        /// Name of the database file, used both for the connection string and for deciding whether
        /// the template adds the file; subclasses change it in their constructor.
        /// </summary>
        protected string dbFile = ConfigurationDefaultConstants.ExportServiceDbFileName;

        public ExportTemplateWizard() {
        }

        /// <summary>
        /// Returns null when "$rootnamespace$" is missing, and the service name then has no
        /// namespace prefix. Relies on RunStarted having stored the dictionary.
        /// </summary>
        string RootNamespace {
            get {
                string result;
                replacementsDictionary.TryGetValue("$rootnamespace$", out result);
                return result;
            }
        }

        /// <summary>
        /// Strips the extension and adds a leading underscore when the first character is not a
        /// letter. For example, "1Export.svc" becomes "_1Export", and "Export.svc" becomes
        /// "Export".
        /// </summary>
        string ServiceItemName {
            get {
                string result;
                if(!replacementsDictionary.TryGetValue("$rootname$", out result))
                    return null;
                result = Path.GetFileNameWithoutExtension(result);
                if(result.Length > 0 && !Char.IsLetter(result, 0))
                    result = '_' + result;
                return result;
            }
        }

        public virtual void BeforeOpeningFile(ProjectItem projectItem) { }

        public virtual void ProjectFinishedGenerating(Project project) { }

        /// <summary>
        /// Only the first generated item is kept; it is the anchor for finding the project, its
        /// directory and the DTE.
        /// </summary>
        public virtual void ProjectItemFinishedGenerating(ProjectItem projectItem) {
            if(this.projectItem == null)
            this.projectItem = projectItem;
        }

        /// <summary>
        /// web.config takes precedence over app.config, and if neither exists in the project
        /// directory nothing is changed.
        /// </summary>
        public virtual void RunFinished() {
            string fileName = Path.Combine(GetProjectDirectory(), "web.config");
            if(!File.Exists(fileName)) {
                fileName = Path.Combine(GetProjectDirectory(), "app.config");
                if(!File.Exists(fileName))
                    return;
            }
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            // Mapping the machine configuration's path lets the opened file inherit machine-level
            // section declarations such as system.serviceModel.
            Configuration machine = ConfigurationManager.OpenMachineConfiguration();
            map.MachineConfigFilename = machine.FilePath;
            map.ExeConfigFilename = fileName;
            try {
                Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                CreateConfigModifier(projectItem.ContainingProject, configuration, RootNamespace, ServiceItemName).Modify();
            } catch(ConfigurationException) { }
        }

        /// <summary>
        /// Factory hook that lets ReportTemplateWizard supply its own modifier while RunFinished
        /// stays the same.
        /// </summary>
        protected virtual ConfigModifier CreateConfigModifier(Project project, Configuration configuration, string rootNamespace, string safeItemRootName) {
            return new ConfigModifier(project, configuration, dbFile, rootNamespace, safeItemRootName);
        }

        /// <summary>
        /// Returns an empty string when no item or project has been captured, so the paths built
        /// from it become relative file names.
        /// </summary>
        string GetProjectDirectory() {
            if(projectItem == null || projectItem.ContainingProject == null)
                return string.Empty;
            return Path.GetDirectoryName(projectItem.ContainingProject.FullName);
        }

        public virtual void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams) {
            this.replacementsDictionary = replacementsDictionary;
        }

        /// <summary>
        /// Returns false only for the database file, and only when an App_Data copy of it is
        /// already in the solution, so an existing database is not added again. Every other file is
        /// added.
        /// </summary>
        public virtual bool ShouldAddProjectItem(string filePath) {
            if(this.projectItem != null)
                if(filePath.Equals(dbFile, StringComparison.InvariantCultureIgnoreCase)) {
                    string dbPath = Path.Combine(GetProjectDirectory(), @"App_Data\" + dbFile);
                    return projectItem.DTE.Solution.FindProjectItem(dbPath) == null;
                }
            return true;
        }
    }

    /// <summary>
    /// Uses the report database file and ReportConfigModifier; the rest of the wizard flow is
    /// inherited unchanged.
    /// </summary>
    class ReportTemplateWizard : ExportTemplateWizard {
        public ReportTemplateWizard() : base() {
            // Runs after the base field initializer, so it replaces the export database name
            // before any wizard method reads it.
            this.dbFile = ConfigurationDefaultConstants.ReportServiceDbFileName;
        }
        protected override ConfigModifier CreateConfigModifier(Project project, Configuration configuration, string rootNamespace, string safeItemRootName) {
            return new ReportConfigModifier(project, configuration, dbFile, rootNamespace, safeItemRootName);
        }
    }
}
namespace EnvDTE {
    using System.Runtime.InteropServices;
    using System.Reflection;

    /// <summary>
    /// Local COM interface declarations matched by GUID through TypeIdentifier, declaring only the
    /// Project and ProjectItem members this code uses.
    /// </summary>
    [ComImport]
    [Guid("866311E6-C887-4143-9833-645F5B93F6F1")]
    [DefaultMember("Name")]
    [TypeIdentifier]
    public interface Project {
        DTE DTE {
            [DispId(0xc8)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        string FullName {
            [DispId(0xd1)][return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    [ComImport]
    [DefaultMember("Name")]
    [Guid("0B48100A-473E-433C-AB8F-66B9739AB620")]
    [TypeIdentifier]
    public interface ProjectItem {
        DTE DTE {
            [DispId(0xc8)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x71)]
        bool Saved {
            get;
            [param: In]
            set;
        }
        [DispId(0x76)]
        void Save([MarshalAs(UnmanagedType.BStr)] string FileName = "");
        Project ContainingProject {
            [DispId(0x79)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
