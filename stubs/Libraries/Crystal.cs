// Stand-in for the SAP Crystal Reports runtime (CrystalDecisions.Shared, CrystalDecisions.CrystalReports.Engine,
// CrystalDecisions.Windows.Forms): a renderer, not the engine. A report keeps its data source and its named objects
// in sections; printing writes one plain-text page per call (the objects' names, positions and texts, then the data
// rows) into the folder named by the environment variable CHEQUE_PRINT_DIR (default: the temp folder). The viewer shows
// the same text. Report classes derive from ReportClass and declare their sections and objects in their constructor.

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
    public enum PaperOrientation
    {
        DefaultPaperOrientation = 0,
        Portrait = 1,
        Landscape = 2
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using CrystalDecisions.Shared;

    public class ReportDocument : System.ComponentModel.Component
    {
        #region Fields

        private readonly PrintOptions mPrintOptions = new PrintOptions();
        private readonly ReportDefinition mReportDefinition = new ReportDefinition();
        private DataSet mDataSource;

        private static int mPageCounter;
        private static readonly object mPageLock = new object();

        #endregion

        #region Properties

        public PrintOptions PrintOptions
        {
            get { return mPrintOptions; }
        }

        public ReportDefinition ReportDefinition
        {
            get { return mReportDefinition; }
        }

        #endregion

        #region Data source

        public void SetDataSource(DataTable dataTable)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dataTable.Copy());
            mDataSource = ds;
        }

        public void SetDataSource(DataSet dataSet)
        {
            mDataSource = dataSet.Copy();
        }

        #endregion

        #region Printing

        /// <summary>
        /// Writes one page for the report to the print folder. The copy and page arguments are
        /// accepted as Crystal takes them; one call gives one page.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            WritePage();
        }

        /// <summary>
        /// Writes the rendered page into CHEQUE_PRINT_DIR (or the temp folder) under a new file
        /// name and returns that file's path.
        /// </summary>
        internal string WritePage()
        {
            string strFolder = Environment.GetEnvironmentVariable("CHEQUE_PRINT_DIR");
            if (string.IsNullOrEmpty(strFolder))
                strFolder = Path.GetTempPath();
            Directory.CreateDirectory(strFolder);

            string strPath;
            lock (mPageLock)
            {
                do
                {
                    mPageCounter++;
                    strPath = Path.Combine(strFolder, GetType().Name + "_" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "_" + mPageCounter + ".txt");
                }
                while (File.Exists(strPath));
                File.WriteAllText(strPath, Render(), Encoding.UTF8);
            }
            return strPath;
        }

        /// <summary>
        /// The page as text: the report name and print options, every object that is not
        /// suppressed with its section, kind, name, position (twips) and text, then the data rows.
        /// </summary>
        internal string Render()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Report: " + GetType().Name);
            sb.AppendLine("Printer: " + (mPrintOptions.PrinterName ?? ""));
            sb.AppendLine("Orientation: " + mPrintOptions.PaperOrientation);

            for (int i = 0; i < mReportDefinition.Sections.Count; i++)
            {
                Section section = mReportDefinition.Sections[i];
                sb.AppendLine();
                sb.AppendLine("Section " + i + ": " + section.Name);
                foreach (ReportObject obj in section.ReportObjects.Items)
                {
                    if (obj.ObjectFormat.EnableSuppress)
                        continue;
                    sb.Append("  " + obj.GetType().Name + " " + obj.Name
                              + " Left=" + obj.Left + " Top=" + obj.Top + " Width=" + obj.Width + " Height=" + obj.Height);
                    if (obj.Font != null)
                        sb.Append(" Font=" + obj.Font.Name + "," + obj.Font.SizeInPoints + "," + obj.Font.Style);
                    sb.AppendLine(" Text=" + obj.DisplayText);
                }
            }

            if (mDataSource != null)
            {
                foreach (DataTable table in mDataSource.Tables)
                {
                    sb.AppendLine();
                    sb.AppendLine("Data: " + table.TableName + " (" + table.Rows.Count + " rows)");
                    List<string> cells = new List<string>();
                    foreach (DataColumn column in table.Columns)
                        cells.Add(column.ColumnName);
                    sb.AppendLine(string.Join("\t", cells.ToArray()));
                    foreach (DataRow row in table.Rows)
                    {
                        cells.Clear();
                        foreach (DataColumn column in table.Columns)
                            cells.Add(row[column] is byte[] ? "[" + ((byte[])row[column]).Length + " bytes]" : Convert.ToString(row[column]));
                        sb.AppendLine(string.Join("\t", cells.ToArray()));
                    }
                }
            }
            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Base of the report classes. A report declares its sections and named objects in its
    /// constructor with AddSection and AddObject.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        protected int AddSection(string name)
        {
            ReportDefinition.Sections.Add(new Section(name));
            return ReportDefinition.Sections.Count - 1;
        }

        protected void AddObject(int sectionIndex, ReportObject reportObject)
        {
            ReportDefinition.Sections[sectionIndex].ReportObjects.Add(reportObject);
        }
    }

    public class PrintOptions
    {
        public PaperOrientation PaperOrientation { get; set; }
        public string PrinterName { get; set; }
    }

    public class ReportDefinition
    {
        private readonly Sections mSections = new Sections();

        public Sections Sections
        {
            get { return mSections; }
        }
    }

    public class Sections
    {
        private readonly List<Section> mItems = new List<Section>();

        public Section this[int index]
        {
            get { return mItems[index]; }
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        internal void Add(Section section)
        {
            mItems.Add(section);
        }
    }

    public class Section
    {
        private readonly ReportObjects mReportObjects = new ReportObjects();

        public Section(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public ReportObjects ReportObjects
        {
            get { return mReportObjects; }
        }
    }

    public class ReportObjects
    {
        private readonly List<ReportObject> mItems = new List<ReportObject>();

        /// <summary>
        /// The object of that name (case-insensitive, as Crystal looks it up); an unknown name
        /// throws.
        /// </summary>
        public ReportObject this[string name]
        {
            get
            {
                foreach (ReportObject obj in mItems)
                    if (string.Equals(obj.Name, name, StringComparison.OrdinalIgnoreCase))
                        return obj;
                throw new ArgumentException("Invalid report object name: " + name);
            }
        }

        internal IEnumerable<ReportObject> Items
        {
            get { return mItems; }
        }

        internal void Add(ReportObject reportObject)
        {
            mItems.Add(reportObject);
        }
    }

    public class ObjectFormat
    {
        public bool EnableSuppress { get; set; }
    }

    /// <summary>
    /// A named object placed in a section; positions and sizes are in twips.
    /// </summary>
    public abstract class ReportObject
    {
        private readonly ObjectFormat mObjectFormat = new ObjectFormat();

        protected ReportObject(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public ObjectFormat ObjectFormat
        {
            get { return mObjectFormat; }
        }

        internal Font Font { get; set; }

        internal abstract string DisplayText { get; }
    }

    public class TextObject : ReportObject
    {
        public TextObject(string name, string text) : base(name)
        {
            Text = text;
        }

        public string Text { get; set; }

        public void ApplyFont(Font font)
        {
            Font = font;
        }

        internal override string DisplayText
        {
            get { return Text ?? ""; }
        }
    }

    /// <summary>
    /// An object bound to a column of the data source; its text is the column's value in each
    /// data row.
    /// </summary>
    public class FieldObject : ReportObject
    {
        public FieldObject(string name, string dataField) : base(name)
        {
            DataField = dataField;
        }

        public string DataField { get; private set; }

        public void ApplyFont(Font font)
        {
            Font = font;
        }

        internal override string DisplayText
        {
            get { return "{" + DataField + "}"; }
        }
    }

    /// <summary>
    /// An image bound to a binary column of the data source.
    /// </summary>
    public class BlobFieldObject : ReportObject
    {
        public BlobFieldObject(string name, string dataField) : base(name)
        {
            DataField = dataField;
        }

        public string DataField { get; private set; }

        internal override string DisplayText
        {
            get { return "{" + DataField + "}"; }
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Shows the report's page text in a read-only text box; PrintReport writes the page as
    /// PrintToPrinter does.
    /// </summary>
    public class CrystalReportViewer : Control
    {
        private readonly TextBox mPage = new TextBox();
        private object mReportSource;

        public CrystalReportViewer()
        {
            mPage.Multiline = true;
            mPage.ReadOnly = true;
            mPage.ScrollBars = ScrollBars.Both;
            mPage.WordWrap = false;
            mPage.Font = new Font(FontFamily.GenericMonospace, 9F);
            mPage.Dock = DockStyle.Fill;
            Controls.Add(mPage);
        }

        public object ReportSource
        {
            get { return mReportSource; }
            set
            {
                mReportSource = value;
                ShowPage();
            }
        }

        public override void Refresh()
        {
            ShowPage();
            base.Refresh();
        }

        public void PrintReport()
        {
            ReportDocument report = mReportSource as ReportDocument;
            if (report != null)
                report.WritePage();
        }

        private void ShowPage()
        {
            ReportDocument report = mReportSource as ReportDocument;
            mPage.Text = report == null ? "" : report.Render().Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
    }
}
