// Stands in for SAP Crystal Reports, namespace CrystalDecisions.CrystalReports.Engine: ReportDocument
// and ReportClass as the program's generated Rpt* wrappers and their callers use them
// (SetDataSource, ReportDefinition.Sections, DataDefinition.ParameterFields, ExportToDisk,
// PrintToPrinter). The .rpt layouts are not part of the program, so a report keeps the data it is
// given and renders it as plain tables (see TableReport): the same pages are printed, shown in
// CrystalReportViewer and exported to PDF; Word export writes the tables as RTF, Excel export
// writes one sheet per table (.xls through NPOI).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A report: its data, parameters and sections.</summary>
    public class ReportDocument : Component
    {
        private DataSet _data;
        private readonly ReportDefinition _definition = new ReportDefinition();
        private readonly DataDefinition _dataDefinition = new DataDefinition();

        public ReportDefinition ReportDefinition { get { return _definition; } }

        public DataDefinition DataDefinition { get { return _dataDefinition; } }

        /// <summary>The title the rendering shows: the report's class name.</summary>
        public virtual string Name { get { return GetType().Name; } }

        /// <summary>The data the report was given (tables as handed over).</summary>
        internal DataSet Data { get { return _data ?? new DataSet(); } }

        /// <summary>Gives the report its data: every table of the set is shown.</summary>
        public void SetDataSource(DataSet dataSet)
        {
            if (dataSet == null) throw new ArgumentNullException(nameof(dataSet));
            _data = dataSet;
        }

        /// <summary>Gives the report one table.</summary>
        public void SetDataSource(DataTable dataTable)
        {
            if (dataTable == null) throw new ArgumentNullException(nameof(dataTable));
            if (dataTable.DataSet != null)
            {
                var only = new DataSet(dataTable.DataSet.DataSetName);
                only.Tables.Add(dataTable.Copy());
                _data = only;
            }
            else
            {
                var ds = new DataSet();
                ds.Tables.Add(dataTable);
                _data = ds;
            }
        }

        /// <summary>Gives the report a DataSet, DataTable, DataView or list of objects (one column per public property).</summary>
        public void SetDataSource(object val)
        {
            if (val == null) throw new ArgumentNullException(nameof(val));
            if (val is DataSet) { SetDataSource((DataSet)val); return; }
            if (val is DataTable) { SetDataSource((DataTable)val); return; }
            if (val is DataView) { SetDataSource(((DataView)val).ToTable()); return; }
            var list = val as IEnumerable;
            if (list == null) throw new ArgumentException("Unsupported data source type " + val.GetType().FullName);
            var dt = new DataTable("Table");
            PropertyInfo[] props = null;
            foreach (object item in list)
            {
                if (props == null)
                {
                    props = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                    foreach (PropertyInfo p in props)
                        if (p.GetIndexParameters().Length == 0)
                            dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                }
                DataRow row = dt.NewRow();
                foreach (PropertyInfo p in props)
                    if (p.GetIndexParameters().Length == 0)
                        row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                dt.Rows.Add(row);
            }
            SetDataSource(dt);
        }

        /// <summary>Writes the report to a file in the given format.</summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) throw new ArgumentException("A file name is needed.", nameof(fileName));
            var report = new TableReport(this);
            switch (formatType)
            {
                case ExportFormatType.PortableDocFormat:
                    report.WritePdf(fileName);
                    break;
                case ExportFormatType.WordForWindows:
                    report.WriteRtf(fileName);
                    break;
                case ExportFormatType.Excel:
                    report.WriteXls(fileName);
                    break;
                default:
                    throw new NotSupportedException("Export format " + formatType + " is not supported.");
            }
        }

        /// <summary>
        /// Prints the report on the default printer. startPage/endPage 0 print every page.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPage, int endPage)
        {
            var settings = new PrinterSettings();
            if (!settings.IsValid || string.IsNullOrEmpty(settings.PrinterName))
                throw new InvalidPrinterException(settings);
            settings.Copies = (short)Math.Max(1, nCopies);
            settings.Collate = collated;
            new TableReport(this).Print(settings, startPage, endPage);
        }
    }

    /// <summary>Base of the generated strongly typed reports.</summary>
    public class ReportClass : ReportDocument
    {
        /// <summary>The .rpt file name.</summary>
        public virtual string ResourceName { get; set; }

        /// <summary>The manifest resource name of the layout.</summary>
        public virtual string FullResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        /// <summary>The report's name: its .rpt name without extension, else the class name.</summary>
        public override string Name
        {
            get
            {
                string r = ResourceName;
                return string.IsNullOrEmpty(r) ? base.Name : Path.GetFileNameWithoutExtension(r);
            }
        }
    }

    /// <summary>The layout side of a report: its sections.</summary>
    public class ReportDefinition
    {
        private readonly Sections _sections = new Sections();

        public Sections Sections { get { return _sections; } }
    }

    /// <summary>The sections of a report by position; one is made when first asked for.</summary>
    public class Sections
    {
        private readonly List<Section> _list = new List<Section>();

        public Section this[int index]
        {
            get
            {
                if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
                while (_list.Count <= index) _list.Add(new Section());
                return _list[index];
            }
        }
    }

    /// <summary>One band of a report.</summary>
    public class Section
    {
        internal Section() { }
    }

    /// <summary>The data side of a report: its parameter fields.</summary>
    public class DataDefinition
    {
        private readonly ParameterFieldDefinitions _parameters = new ParameterFieldDefinitions();

        public ParameterFieldDefinitions ParameterFields { get { return _parameters; } }
    }

    /// <summary>The parameter fields of a report by position; one is made when first asked for.</summary>
    public class ParameterFieldDefinitions
    {
        private readonly List<ParameterFieldDefinition> _list = new List<ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int index]
        {
            get
            {
                if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
                while (_list.Count <= index) _list.Add(new ParameterFieldDefinition());
                return _list[index];
            }
        }
    }

    /// <summary>A parameter field of a report.</summary>
    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition() { }
    }
}
