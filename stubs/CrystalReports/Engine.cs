// Stand-in for the Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine): real .rpt
// files are a binary format that can't be read here, so a report is a plain XML file holding
// its text objects and, once it has one, its data source with the schema. A report is rendered
// as plain text: the TextReportName text, then each table of the data source.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private const string ReportTag = "Report";
        private const string TextObjectTag = "TextObject";
        private const string DataSourceTag = "DataSource";

        private readonly ReportDefinition m_definition = new ReportDefinition();
        private DataSet m_dataSource;

        public ReportDefinition ReportDefinition
        {
            get
            {
                EnsureLoaded();
                return m_definition;
            }
        }

        public void Load(string filename)
        {
            using (Stream stream = File.OpenRead(filename))
                Read(stream);
        }

        /// <summary>Releases the loaded report, its text objects and data source.</summary>
        public void Close()
        {
            m_definition.ReportObjects.Clear();
            m_dataSource = null;
        }

        public void SetDataSource(DataSet dataSet)
        {
            EnsureLoaded();
            m_dataSource = dataSet;
        }

        /// <summary>
        /// CrystalReport writes the report file (text objects and data); every other format gets the
        /// rendered text, since the stand-in renders no PDF, Excel, Word or HTML.
        /// </summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            EnsureLoaded();
            if (formatType == ExportFormatType.CrystalReport)
                Write(fileName);
            else
                File.WriteAllText(fileName, Render());
        }

        public void Export(ExportOptions options)
        {
            throw new NotSupportedException("The report stand-in has no mail system to export to.");
        }

        internal string Render()
        {
            EnsureLoaded();
            StringBuilder text = new StringBuilder();
            TextObject name = m_definition.ReportObjects.Find("TextReportName") as TextObject;
            text.AppendLine(name != null ? name.Text : "");
            if (m_dataSource != null)
            {
                foreach (DataTable table in m_dataSource.Tables)
                {
                    text.AppendLine().AppendLine(table.TableName);
                    text.AppendLine(string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                    foreach (DataRow row in table.Rows)
                        text.AppendLine(string.Join("\t", row.ItemArray.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))));
                }
            }
            return text.ToString();
        }

        internal virtual void EnsureLoaded()
        {
        }

        internal void Read(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            if (doc.DocumentElement.Name != ReportTag)
                throw new XmlException("Not a report file.");

            m_definition.ReportObjects.Clear();
            foreach (XmlElement obj in doc.DocumentElement.GetElementsByTagName(TextObjectTag))
                m_definition.ReportObjects.Add(new TextObject(obj.GetAttribute("Name"), obj.InnerText));

            m_dataSource = null;
            XmlElement data = doc.DocumentElement[DataSourceTag];
            if (data != null && data.FirstChild != null)
            {
                m_dataSource = new DataSet();
                m_dataSource.ReadXml(new XmlNodeReader(data.FirstChild), XmlReadMode.ReadSchema);
            }
        }

        private void Write(string fileName)
        {
            using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement(ReportTag);
                foreach (TextObject obj in m_definition.ReportObjects.OfType<TextObject>())
                {
                    writer.WriteStartElement(TextObjectTag);
                    writer.WriteAttributeString("Name", obj.Name);
                    writer.WriteString(obj.Text);
                    writer.WriteEndElement();
                }
                if (m_dataSource != null)
                {
                    writer.WriteStartElement(DataSourceTag);
                    m_dataSource.WriteXml(writer, XmlWriteMode.WriteSchema);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Base of the report classes built into a program: the report file is embedded in the derived
    /// class's assembly under ResourceName and is read on first use.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        private bool m_loaded;

        public virtual string ResourceName { get; set; }

        internal override void EnsureLoaded()
        {
            if (m_loaded)
                return;
            m_loaded = true;
            System.Reflection.Assembly assembly = GetType().Assembly;
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n == ResourceName || n.EndsWith("." + ResourceName));
            if (name == null)
                throw new FileNotFoundException("Report " + ResourceName + " is not embedded in " + assembly.GetName().Name + ".");
            using (Stream stream = assembly.GetManifestResourceStream(name))
                Read(stream);
        }
    }

    public class ReportDefinition
    {
        private readonly ReportObjects m_reportObjects = new ReportObjects();

        public ReportObjects ReportObjects
        {
            get { return m_reportObjects; }
        }
    }

    public class ReportObjects : List<ReportObject>
    {
        /// <summary>Throws IndexOutOfRangeException, a SystemException, for an unknown name.</summary>
        public ReportObject this[string name]
        {
            get
            {
                ReportObject obj = Find(name);
                if (obj == null)
                    throw new IndexOutOfRangeException("Report object " + name + " not found.");
                return obj;
            }
        }

        internal ReportObject Find(string name)
        {
            return this.FirstOrDefault(o => o.Name == name);
        }
    }

    public class ReportObject
    {
        internal ReportObject(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class TextObject : ReportObject
    {
        internal TextObject(string name, string text)
            : base(name)
        {
            Text = text;
        }

        public string Text { get; set; }
    }
}
