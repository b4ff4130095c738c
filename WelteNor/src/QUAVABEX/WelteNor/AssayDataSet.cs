/*
 * Builds a fixed schema of seven DataTables in code and links them through five parent–child
 * relations on shared ID columns. Each table class declares its columns through the AssayTable
 * base, and its Add…Row method takes values in column order, copying the key of a given parent row
 * into its foreign-key column. Tables with a typed row class override NewRowFromBuilder, so
 * Rows.Add returns that class and the casts in the Add methods hold. Each relation also creates
 * constraints, so parents must be added before their children and parent IDs must be unique.
 */
using System;
using System.Data;

namespace QUAVABEX.WelteNor
{
    /// <summary>
    /// Typed data set of one imported result file, the data source of the reports: the report
    /// header, the assay with its protocol steps and metadata, and for each measurement the
    /// instrument, the well table and the optical densities of its wells. Child rows point at
    /// their parents through the DataRelations set up here.
    /// </summary>
    public class AssayDataSet : DataSet
    {
        public AssayDataSet()
        {
            DataSetName = "AssayDataSet";
            // The tables are added to this set before Relate runs, because each relation needs
            // both tables in the same DataSet.
            Tables.Add(ReportMetaDataTable = new ReportMetaDataTableDataTable());
            Tables.Add(AssayStepsTable = new AssayStepsTableDataTable());
            Tables.Add(ProtocolStepTable = new ProtocolStepTableDataTable());
            Tables.Add(AssayMetaDataTable = new AssayMetaDataTableDataTable());
            Tables.Add(InstrumentDataTable = new InstrumentDataTableDataTable());
            Tables.Add(WellTable = new WellTableDataTable());
            Tables.Add(WellOD = new WellODDataTable());
            // A relation puts a unique constraint on the parent column, so two AssayStepsTable
            // rows with the same AssayStepsID throw ConstraintException.
            Relate(AssayStepsTable, ProtocolStepTable, "AssayStepsID");
            Relate(AssayStepsTable, AssayMetaDataTable, "AssayStepsID");
            // WellTable has two parents: every well table row must name an existing instrument and
            // an existing assay metadata row.
            Relate(InstrumentDataTable, WellTable, "InstrumentID");
            Relate(AssayMetaDataTable, WellTable, "AssayMetaDataID");
            // WellOD rows reach their measurement through the auto-incremented WellTableID that
            // AddWellTableRow assigns.
            Relate(WellTable, WellOD, "WellTableID");
        }

        /// <summary>
        /// Each property is set only in the constructor, to the same table object held in Tables
        /// and used by the relations.
        /// </summary>
        public ReportMetaDataTableDataTable ReportMetaDataTable { get; private set; }
        public AssayStepsTableDataTable AssayStepsTable { get; private set; }
        public ProtocolStepTableDataTable ProtocolStepTable { get; private set; }
        public AssayMetaDataTableDataTable AssayMetaDataTable { get; private set; }
        public InstrumentDataTableDataTable InstrumentDataTable { get; private set; }
        public WellTableDataTable WellTable { get; private set; }
        public WellODDataTable WellOD { get; private set; }

        /// <summary>
        /// Names the relation parent_child, for example "AssayStepsTable_ProtocolStepTable"; the
        /// key column must exist under the same name in both tables.
        /// </summary>
        private void Relate(DataTable parent, DataTable child, string key)
        {
            Relations.Add(parent.TableName + "_" + child.TableName, parent.Columns[key], child.Columns[key]);
        }

        /// <summary>Base of the tables: the columns come as name and type pairs.</summary>
        public abstract class AssayTable : DataTable
        {
            /// <summary>
            /// columns alternates names and types: index 0 a name, 1 its type, 2 the next name and
            /// so on. An odd length makes columns[i + 1] run past the end, and an element of the
            /// wrong kind makes its cast throw.
            /// </summary>
            protected AssayTable(string name, params object[] columns)
                : base(name)
            {
                for (int i = 0; i < columns.Length; i += 2)
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
        }

        public class ReportMetaDataTableDataTable : AssayTable
        {
            public ReportMetaDataTableDataTable()
                : base("ReportMetaDataTable", "UserName", typeof(string), "SoftwareVersion", typeof(string))
            {
            }

            public DataRow AddReportMetaDataTableRow(string userName, string softwareVersion)
            {
                // Rows.Add fills columns in their declared order, so the arguments follow the
                // constructor's column list.
                return Rows.Add(userName, softwareVersion);
            }
        }

        public class AssayStepsTableDataTable : AssayTable
        {
            public AssayStepsTableDataTable()
                : base("AssayStepsTable", "AssayStepsID", typeof(int), "AssayName", typeof(string))
            {
            }

            public AssayStepsTableRow AddAssayStepsTableRow(int assayStepsID, string assayName)
            {
                // The cast holds because NewRowFromBuilder below makes every row of this table an
                // AssayStepsTableRow.
                return (AssayStepsTableRow)Rows.Add(assayStepsID, assayName);
            }

            /// <summary>
            /// DataTable calls this whenever it creates a row, including inside Rows.Add with
            /// values.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssayStepsTableRow(builder);
            }
        }

        public class ProtocolStepTableDataTable : AssayTable
        {
            public ProtocolStepTableDataTable()
                : base("ProtocolStepTable", "StepNumber", typeof(long), "StepType", typeof(int), "StepName", typeof(string),
                       "StartTime", typeof(string), "StartTemperature", typeof(string), "EndTime", typeof(string),
                       "EndTemperature", typeof(string), "State", typeof(string), "StepParameterHtml", typeof(string),
                       "AssayStepsID", typeof(int))
            {
            }

            /// <summary>
            /// Takes the parent row rather than its ID and copies its AssayStepsID into the last
            /// column, which ties the step to that assay.
            /// </summary>
            public DataRow AddProtocolStepTableRow(long stepNumber, int stepType, string stepName, string startTime, string startTemperature,
                string endTime, string endTemperature, string state, string stepParameterHtml, AssayStepsTableRow parentAssayStepsTableRow)
            {
                return Rows.Add(stepNumber, stepType, stepName, startTime, startTemperature, endTime, endTemperature, state,
                    stepParameterHtml, parentAssayStepsTableRow["AssayStepsID"]);
            }
        }

        public class AssayMetaDataTableDataTable : AssayTable
        {
            public AssayMetaDataTableDataTable()
                : base("AssayMetaDataTable", "AssayMetaDataID", typeof(int), "PlateID", typeof(string), "FileName", typeof(string),
                       "AssayName", typeof(string), "AssayDescription", typeof(string), "WashLiquid1", typeof(string),
                       "WashLiquid2", typeof(string), "WashLiquid3", typeof(string), "DispenserLiquid1", typeof(string),
                       "DispenserLiquid2", typeof(string), "DispenserLiquid3", typeof(string), "DispenserLiquid4", typeof(string),
                       "AssayStepsID", typeof(int))
            {
            }

            /// <summary>
            /// assayMetaDataID becomes the key that WellTable rows point at, so it must be unique
            /// within this table.
            /// </summary>
            public AssayMetaDataTableRow AddAssayMetaDataTableRow(int assayMetaDataID, string plateID, string fileName, string assayName,
                string assayDescription, string washLiquid1, string washLiquid2, string washLiquid3, string dispenserLiquid1,
                string dispenserLiquid2, string dispenserLiquid3, string dispenserLiquid4, AssayStepsTableRow parentAssayStepsTableRow)
            {
                return (AssayMetaDataTableRow)Rows.Add(assayMetaDataID, plateID, fileName, assayName, assayDescription, washLiquid1,
                    washLiquid2, washLiquid3, dispenserLiquid1, dispenserLiquid2, dispenserLiquid3, dispenserLiquid4,
                    parentAssayStepsTableRow["AssayStepsID"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssayMetaDataTableRow(builder);
            }
        }

        public class InstrumentDataTableDataTable : AssayTable
        {
            /// <summary>
            /// DataRelation needs both key columns to have the same type, which is why InstrumentID
            /// is long here and in WellTable.
            /// </summary>
            public InstrumentDataTableDataTable()
                : base("InstrumentDataTable", "InstrumentID", typeof(long), "SerialNumber", typeof(string),
                       "FirmwareVersion", typeof(string), "InstrumentName", typeof(string))
            {
            }

            public InstrumentDataTableRow AddInstrumentDataTableRow(long instrumentID, string serialNumber, string firmwareVersion, string instrumentName)
            {
                return (InstrumentDataTableRow)Rows.Add(instrumentID, serialNumber, firmwareVersion, instrumentName);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InstrumentDataTableRow(builder);
            }
        }

        public class WellTableDataTable : AssayTable
        {
            public WellTableDataTable()
                : base("WellTable", "WellTableID", typeof(int), "MeasurementDate", typeof(string), "Operator", typeof(string),
                       "ApplicationVersion", typeof(string), "InstrumentID", typeof(long), "AssayMetaDataID", typeof(int))
            {
                // With the default seed 0 and step 1, the first well table row gets WellTableID 0
                // and the next 1.
                Columns["WellTableID"].AutoIncrement = true;
            }

            public WellTableRow AddWellTableRow(string measurementDate, string operatorName, string applicationVersion,
                InstrumentDataTableRow parentInstrumentDataTableRow, AssayMetaDataTableRow parentAssayMetaDataTableRow)
            {
                // null in the first position lets the auto-increment column supply WellTableID;
                // the two parent rows supply InstrumentID and AssayMetaDataID. The first row added
                // gets 0, and its WellOD rows then copy 0 from it.
                return (WellTableRow)Rows.Add(null, measurementDate, operatorName, applicationVersion,
                    parentInstrumentDataTableRow["InstrumentID"], parentAssayMetaDataTableRow["AssayMetaDataID"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WellTableRow(builder);
            }
        }

        public class WellODDataTable : AssayTable
        {
            public WellODDataTable()
                : base("WellOD", "Valid", typeof(bool), "Position", typeof(string), "Row", typeof(int), "Col", typeof(int),
                       "Wavelength1", typeof(long), "OD1", typeof(double), "CalcInfo1", typeof(string),
                       "Wavelength2", typeof(long), "OD2", typeof(double), "CalcInfo2", typeof(string), "WellTableID", typeof(int))
            {
            }

            /// <summary>
            /// Each row holds up to two readings of one well, each a wavelength, an OD and a
            /// CalcInfo string, and takes its WellTableID from the parent row.
            /// </summary>
            public DataRow AddWellODRow(bool valid, string position, int row, int col, long wavelength1, double od1, string calcInfo1,
                long wavelength2, double od2, string calcInfo2, WellTableRow parentWellTableRow)
            {
                return Rows.Add(valid, position, row, col, wavelength1, od1, calcInfo1, wavelength2, od2, calcInfo2,
                    parentWellTableRow["WellTableID"]);
            }
        }

        /// <summary>
        /// Has no members of its own; the Add methods for protocol steps and assay metadata take it
        /// as the type of their parent argument.
        /// </summary>
        public class AssayStepsTableRow : DataRow
        {
            internal AssayStepsTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }
        }

        public class AssayMetaDataTableRow : DataRow
        {
            internal AssayMetaDataTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Casts the stored value, so a DBNull in PlateID makes the cast throw
            /// InvalidCastException; AssayName below behaves the same.
            /// </summary>
            public string PlateID
            {
                get { return (string)this["PlateID"]; }
            }

            public string AssayName
            {
                get { return (string)this["AssayName"]; }
            }
        }

        public class InstrumentDataTableRow : DataRow
        {
            internal InstrumentDataTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }
        }

        public class WellTableRow : DataRow
        {
            internal WellTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }
        }
    }
}
