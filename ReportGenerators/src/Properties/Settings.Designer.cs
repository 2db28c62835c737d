namespace ReportGenerators.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings) SettingsBase.Synchronized(new Settings()));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting, SpecialSetting(SpecialSetting.ConnectionString), DefaultSettingValue("Data Source=.;Initial Catalog=Accounting;User ID=sa"), DebuggerNonUserCode]
        public string AccountingConnectionString
        {
            get
            {
                return (string) this["AccountingConnectionString"];
            }
        }

        [DebuggerNonUserCode, SpecialSetting(SpecialSetting.ConnectionString), ApplicationScopedSetting, DefaultSettingValue("Data Source=.;Initial Catalog=Accounting3;Integrated Security=True")]
        public string Accounting3ConnectionString
        {
            get
            {
                return (string) this["Accounting3ConnectionString"];
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("Data Source=tfs.example;Initial Catalog=SieuThiSach;User ID=sa"), ApplicationScopedSetting, SpecialSetting(SpecialSetting.ConnectionString)]
        public string SieuThiSachConnectionString
        {
            get
            {
                return (string) this["SieuThiSachConnectionString"];
            }
        }

        [ApplicationScopedSetting, DefaultSettingValue("Data Source=.;Initial Catalog=SieuThiSach;Persist Security Info=True;User ID=sa"), SpecialSetting(SpecialSetting.ConnectionString), DebuggerNonUserCode]
        public string SieuThiSachConnectionString1
        {
            get
            {
                return (string) this["SieuThiSachConnectionString1"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), DebuggerNonUserCode, DefaultSettingValue("Data Source=172.16.2.49;Initial Catalog=SieuThiSach9-9VelletixDoanh;Persist Security Info=True;User ID=sa"), ApplicationScopedSetting]
        public string SieuThiSach9_9VelletixDoanhConnectionString
        {
            get
            {
                return (string) this["SieuThiSach9_9VelletixDoanhConnectionString"];
            }
        }

        [ApplicationScopedSetting, DefaultSettingValue("Data Source=172.16.2.49;Initial Catalog=SieuThiSach9-15VelletixDoanh;Persist Security Info=True;User ID=sa"), SpecialSetting(SpecialSetting.ConnectionString), DebuggerNonUserCode]
        public string SieuThiSach9_15VelletixDoanhConnectionString
        {
            get
            {
                return (string) this["SieuThiSach9_15VelletixDoanhConnectionString"];
            }
        }

        [ApplicationScopedSetting, SpecialSetting(SpecialSetting.ConnectionString), DebuggerNonUserCode, DefaultSettingValue("Data Source=172.16.2.49;Initial Catalog=brivavan2011-02-10;User ID=sa")]
        public string brivavan2011_02_10ConnectionString
        {
            get
            {
                return (string) this["brivavan2011_02_10ConnectionString"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), ApplicationScopedSetting, DefaultSettingValue("Data Source=172.16.2.49;Initial Catalog=E-Renranor;User ID=sa"), DebuggerNonUserCode]
        public string E_RenranorConnectionString
        {
            get
            {
                return (string) this["E_RenranorConnectionString"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), ApplicationScopedSetting, DefaultSettingValue("Data Source=172.16.2.50;Initial Catalog=E-Renranor;Persist Security Info=True;User ID=sa"), DebuggerNonUserCode]
        public string E_RenranorConnectionStringSelnezoServer
        {
            get
            {
                return (string) this["E_RenranorConnectionStringSelnezoServer"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), DebuggerNonUserCode, ApplicationScopedSetting, DefaultSettingValue("Data Source=203.0.113.25;Initial Catalog=E-Renranor;Persist Security Info=True;User ID=sa")]
        public string E_RenranorINternet
        {
            get
            {
                return (string) this["E_RenranorINternet"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), ApplicationScopedSetting, DefaultSettingValue("Data Source=192.168.1.4;Initial Catalog=MireVexNH;Persist Security Info=True;User ID=sa"), DebuggerNonUserCode]
        public string MireVexNHConnectionString
        {
            get
            {
                return (string) this["MireVexNHConnectionString"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), ApplicationScopedSetting, DefaultSettingValue("Data Source=.;Initial Catalog=MireVexSG;Persist Security Info=True;User ID=sa"), DebuggerNonUserCode]
        public string MireVexSGConnectionString
        {
            get
            {
                return (string) this["MireVexSGConnectionString"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), DefaultSettingValue("Data Source=dbhost.example\\instance1;Initial Catalog=QuareTia;Persist Security Info=True;User ID=dbuser"), ApplicationScopedSetting, DebuggerNonUserCode]
        public string QuareTiaConnectionString
        {
            get
            {
                return (string) this["QuareTiaConnectionString"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), DebuggerNonUserCode, DefaultSettingValue("Data Source=.;Initial Catalog=SieuThiSach2013;Integrated Security=True"), ApplicationScopedSetting]
        public string SieuThiSach2013ConnectionString
        {
            get
            {
                return (string) this["SieuThiSach2013ConnectionString"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), ApplicationScopedSetting, DefaultSettingValue("Data Source=203.0.113.20;Initial Catalog=TestES;User ID=sa"), DebuggerNonUserCode]
        public string TestESConnectionString
        {
            get
            {
                return (string) this["TestESConnectionString"];
            }
        }

        [SpecialSetting(SpecialSetting.ConnectionString), ApplicationScopedSetting, DefaultSettingValue("Data Source=.;Initial Catalog=MireVexSGCenter;Integrated Security=True"), DebuggerNonUserCode]
        public string MireVexSGCenterConnectionString
        {
            get
            {
                return (string) this["MireVexSGCenterConnectionString"];
            }
        }

        [DefaultSettingValue("Data Source=server1.example;Initial Catalog=DalviLin;Persist Security Info=True;User ID=sa"), ApplicationScopedSetting, SpecialSetting(SpecialSetting.ConnectionString), DebuggerNonUserCode]
        public string DalviLinConnectionString
        {
            get
            {
                return (string) this["DalviLinConnectionString"];
            }
        }
    }
}
