/*
 * Loads one assay data bundle and turns it into a new AssayDataSet that holds report metadata, the
 * protocol steps, the assay metadata and the per-well optical density values of each measurement.
 * LoadFromFile raises Start, reads the bundle with EwDatImport.ReadXPath, then calls FillDataSet,
 * and raises Finished on every exit path, including each failure before it rethrows. FillDataSet
 * parses the XML of each measure step into bdsmeasurementdata and hands it to FillWellODTable.
 * FillWellODTable turns positions such as "B7" into row and column numbers and pads each unfilled
 * slot of the 8 by 12 grid with an invalid row. The fields m_user, m_swversion and m_file are set
 * by LoadFromFile and read by FillDataSet, so they must be set before FillDataSet runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Xml.Serialization;

namespace QUAVABEX.WelteNor
{
	/// <summary>
	/// Klasse zum Importieren von Datenbanken
	/// </summary>
	public class ImportData
	{
        /// <summary>
        /// Behandlung Well-OD Tabelle
        /// </summary>
        private const int INVALID_WAVELEN = -99999;
        /// <summary>
        /// Marker OD value for a missing second measurement and for every padded well; it has the
        /// same magnitude as INVALID_WAVELEN but is a double.
        /// </summary>
        private const double INVALID_ODVAL = -99999.9;

        //Für die Import Anzeige die Datenbasis
        private System.Threading.Thread _importThread;
		/// <summary>
		/// Set only after ReadXPath succeeds, then written into the assay metadata row by
		/// FillDataSet.
		/// </summary>
		string m_file;
        /// <summary>
        /// Both stay empty until the three-argument LoadFromFile sets them, and they keep their
        /// values for later one-argument calls on the same instance.
        /// </summary>
        string m_user;
        string m_swversion;
        public delegate void StartImportHandler(object sender, EventArgs e);
		public delegate void FinishedImportHandler(object sender, EventArgs e);

        public event StartImportHandler Start;
		public event FinishedImportHandler Finished;
		/// <summary>
		/// Konstruktor
		/// </summary>
		public ImportData()
		{
            m_user = "";
            m_swversion = "";
		}
		/// <summary>
		/// Destruktor
		/// </summary>
		~ImportData()
		{
			// The finalizer stops any import thread that is still referenced.
			DeleteImportThread();
		}
		/// <summary>
		/// Import Thread löschen
		/// </summary>
		void DeleteImportThread()
		{
			//Auf nothing setzen
			if (_importThread != null) 
			{
				// Join waits until the aborted thread has ended before the reference is cleared.
				_importThread.Abort();
				_importThread.Join();
				_importThread = null;
			}
		}

        /// <summary>
        /// Daten aus einem EWDP Datensatz in das DataSet laden
        /// </summary>
        /// <param name="file">Relativer Pfad zu Bundle (Bundle-File oder Verzeichnis)</param>
        /// <param name="user">Aktueller Benutzer der Applikation: wird im Bericht verwendet</param>
        public AssayDataSet LoadFromFile(string file, string user, string swVersion)
        {
            m_user = user;
            m_swversion = swVersion;
            // User and version are stored first because FillDataSet writes them into the report
            // metadata row.
            return LoadFromFile(file);
        }

		/// <summary>
		/// Daten aus einem EWDP Datensatz in das DataSet laden
		/// </summary>
		/// <param name="file">Relativer Pfad zu Bundle (Bundle-File oder Verzeichnis)</param>
        public AssayDataSet LoadFromFile(string file)
		{
			// Start is raised before reading, and Finished is raised exactly once on each path out
			// of this method, so listeners can pair the two events.
			if (Start != null) 
			{
				Start(this, EventArgs.Empty);
			}
            //Datenpool laden
            EwDatImport.tAssayData Pool;
            try
            {
                Pool = EwDatImport.ReadXPath(file);
            }
            catch (EwDatException ex)
            {
                if (Finished != null)
                {
                    Finished(this, EventArgs.Empty);
                }
                // An EwDatException is rethrown as it is, while any other read error is wrapped in
                // a SystemException that keeps the original as its inner exception.
                throw ex;
            }
            catch (Exception ex)
            {
                if (Finished != null)
                {
                    Finished(this, EventArgs.Empty);
                }
                throw new SystemException("Failure during import of data!", ex);
            }
            
            //DataName setzen
			m_file = file;

            //Import Structure DataSet
            AssayDataSet ret;
            try
            {
                // Errors while filling, including XML deserialization errors from measure steps,
                // are rethrown after Finished has been raised.
                ret = FillDataSet(Pool);
            }
            catch (Exception)
            {
                if (Finished != null)
                {
                    Finished(this, EventArgs.Empty);
                }
                throw;
            }

			//Import beflissen
			if (Finished != null) 
			{
				Finished(this, EventArgs.Empty);
			}

            //DataSet zurück geben
            return ret;
		}

		/// <summary>
		/// Maps 1..8 to the letters A..H, so 3 gives "C"; any other value gives an empty string.
		/// </summary>
		string BuildRowName(int row)
		{
			if (row < 1 || row > 8)
				return "";
			return "ABCDEFGH".Substring(row-1, 1);
		}

        /// <summary>
        /// Maps 1..12 to its decimal text; any other value gives an empty string.
        /// </summary>
        string BuildColName(int col)
        {
            if (col < 1 || col > 12)
                return "";
            return col.ToString();
        }

        /// <summary>
        /// Joins row letter and column number, so (2, 7) gives "B7"; if either is out of range the
        /// result is empty.
        /// </summary>
        string BuildWellName(int row, int col)
        {
            if (row < 1 || row > 8)
                return "";

            if (col < 1 || col > 12)
                return "";

            return BuildRowName(row) + BuildColName(col);
        }
        
        /// <summary>
		/// Structure in ein DataSet laden
		/// </summary>
		/// <param name="importedData">Struktur von der importierten Daten</param>
		/// <returns>DataSet welches gefüllt wurde</returns>
		AssayDataSet FillDataSet(EwDatImport.tAssayData importedData)
		{
			AssayDataSet ret = new AssayDataSet();

            // Rows are added in dependency order: the report row, then the single steps row with
            // id 1 that the step and metadata rows link to. The metadata row joins each label and
            // ident with a space and reads wash labels 0 to 2 and dispenser labels 0 to 3, so it
            // needs at least three and four of them.
            ret.ReportMetaDataTable.AddReportMetaDataTableRow(m_user, m_swversion);

            //Assay Schritte
			AssayDataSet.AssayStepsTableRow assayStepsRow = ret.AssayStepsTable.AddAssayStepsTableRow(1, importedData.MetaData.AssayName);
            // The default string sort orders keys by text, not by number, so "1", "2", "10" become
            // "1", "10", "2".
            List<string> keys = new List<string>(importedData.tSteps.Keys);
            keys.Sort();
            foreach (string key in keys)
            {
                ret.ProtocolStepTable.AddProtocolStepTableRow(
                    importedData.tSteps[key].StepNumber,
                    (int) importedData.tSteps[key].StepType,
                    importedData.tSteps[key].StepName,
                    importedData.tSteps[key].StartTime,
                    importedData.tSteps[key].StartTemperature,
                    importedData.tSteps[key].EndTime,
                    importedData.tSteps[key].EndTemperature,
                    importedData.tSteps[key].State,
                    importedData.tSteps[key].StepParameterHtml,
                    assayStepsRow);
            }
 
            //MetaData
			AssayDataSet.AssayMetaDataTableRow assayMetaDataRow = ret.AssayMetaDataTable.AddAssayMetaDataTableRow(
				1,
				importedData.MetaData.PlateID,
                m_file,
				importedData.MetaData.AssayName,
				importedData.MetaData.AssayDescription,
				importedData.MetaData.WashLabels[0].Label + " " + importedData.MetaData.WashLabels[0].Ident,
				importedData.MetaData.WashLabels[1].Label + " " + importedData.MetaData.WashLabels[1].Ident,
				importedData.MetaData.WashLabels[2].Label + " " + importedData.MetaData.WashLabels[2].Ident,
				importedData.MetaData.DispenserLabels[0].Label + " " + importedData.MetaData.DispenserLabels[0].Ident,
				importedData.MetaData.DispenserLabels[1].Label + " " + importedData.MetaData.DispenserLabels[1].Ident,
				importedData.MetaData.DispenserLabels[2].Label + " " + importedData.MetaData.DispenserLabels[2].Ident,
				importedData.MetaData.DispenserLabels[3].Label + " " + importedData.MetaData.DispenserLabels[3].Ident,
				assayStepsRow);
            
			/// <value>
			/// Measurement
			/// 
			/// Im Bundle muessen nur die Messdaten vorhanden sein, nicht noch extra auf
			/// den Step geprueft werden
			/// </value>
			string appVersion = "";
            // Instrument row id, counted from 0 and advanced for each measure step with data, even
            // when deserialization gives null, so ids can skip a value.
            long nInstrData = 0;
            foreach (string key in keys)
            {
                // Only Measure steps that carry XML text are parsed; all other steps add no
                // instrument, well or OD rows.
                if (importedData.tSteps.ContainsKey(key) &&
                    importedData.tSteps[key].StepType == EwDatImport.EnumStepTypes.Measure &&
                    importedData.tSteps[key].StepData != null)
                {
                    StringReader stream = new StringReader(importedData.tSteps[key].StepData);
                    XmlSerializer xs = new XmlSerializer(typeof(bdsmeasurementdata));

                    // in das notwendige XML parsen
                    bdsmeasurementdata measData = (bdsmeasurementdata)xs.Deserialize(stream);

                    // appVersion is overwritten per step, so each well row gets the driver name
                    // and version of its own measurement.
                    if (measData != null)
                    {
                        //Anwendungssoftware (m.u.w. drvname und drvversion immer dasselbe)
                        appVersion = measData.driverinfo.drvname + " " + measData.driverinfo.drvversion;

                        //Instrument Information
                        AssayDataSet.InstrumentDataTableRow InstrumentDataRow = ret.InstrumentDataTable.AddInstrumentDataTableRow(
                            nInstrData,
                            measData.bdsinstrumentconfig.serialnumber,
                            measData.bdsinstrumentconfig.fwversion,
                            "Crocodile");

                        // One well row per measurement ties the date, the app version, its
                        // instrument row and the shared metadata row; the operator is left empty.
                        AssayDataSet.WellTableRow wellTableRow = ret.WellTable.AddWellTableRow(
                            measData.date, // datum
                            "", // operator, wie unbekannt
                            appVersion,
                            InstrumentDataRow,
                            assayMetaDataRow);

                        //well table (Tabelle der gesamten Messdaten)
                        FillWellODTable(ref ret, ref wellTableRow, measData);
                    }
                    nInstrData++;
                }
            }
			return ret;
        } //private AssayDataSet FillDataSet(EwDatImport.tAssayData importedData)

        /// <summary>
        /// Trims leading whitespace, upper-cases the first character and finds it in "ABCDEFGH", so
        /// " b7" gives 2. A letter outside A..H gives 0, and an empty or blank name makes Substring
        /// throw.
        /// </summary>
        private int RowNumberFromWellName(string wellName)
        {
            string wn;
            string rowLetter;
            wn = wellName.TrimStart(' ', '\r', '\n', '\t');
            rowLetter = wn.Substring(0, 1).ToUpper();
            return "ABCDEFGH".IndexOf(rowLetter) + 1;
        }

        /// <summary>
        /// The text after the first character, with trailing whitespace trimmed, becomes the
        /// column, so "B12" gives 12. "B" or "Bx" gives -1, and a parse failure also writes a
        /// console message.
        /// </summary>
        private int ColNumberFromWellName(string wellName)
        { 
            string wn;
            string colText;
            int colNum;
            wn = wellName.TrimStart(' ', '\r','\n','\t');
            colText = wn.Substring(1);
            if (colText != String.Empty)
            {
                colText = colText.TrimEnd(' ', '\r', '\n', '\t');
                colNum = -1;
                try
                {
                    colNum = System.Convert.ToInt32(colText);
                }
                catch (FormatException)
                {
                    Console.WriteLine("Input string is not a sequence of digits.");
                    return -1;
                }
                catch (OverflowException)
                {
                    Console.WriteLine("The number cannot fit in an Int32.");
                    return -1;
                }
                return colNum;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Sets every element of the two-dimensional array, using each dimension's own bounds, so
        /// arrays that do not start at 0 are also filled.
        /// </summary>
        static void Populate(double[,] arr, double value)
        {
            for (int i = arr.GetLowerBound(0); i <= arr.GetUpperBound(0) ; i++)
            {
                for (int j = arr.GetLowerBound(1); j <= arr.GetUpperBound(1); j++)
                {
                    arr[i,j] = value;
                }
            }
        }

        /// <summary>
        /// Adds OD rows for one measurement under its well row and returns the number of wells in
        /// the array plus one.
        /// </summary>
        private long FillWellODTable(ref AssayDataSet dataset, 
                                     ref AssayDataSet.WellTableRow parentTable, 
                                     bdsmeasurementdata measdata)
        {
            // Marks grid positions that already have a valid row; index [row-1, col-1] stands for
            // well positions 1..8 and 1..12.
            bool[,] wellExists = new bool[8, 12];
            long counter;
            // These keep the wavelengths of the last well that had values and are reused for the
            // padded rows; they stay 0 if no well had any values.
            long waveLengthFilter1=0; 
            long waveLengthFilter2=0;

            //Alle Welldaten auswerten
            for (counter=0; counter < measdata.bdsplatedata.welltable.well.Length;counter++)
            {                
                well_data well = measdata.bdsplatedata.welltable.well[counter];
                measurement_value[] measvals = well.measvalue;
                // A well with no values adds no row and stays unmarked, so it is padded as invalid
                // below.
                if (measvals != null && measvals.Length > 0)
                {
                    waveLengthFilter1 = measvals[0].filter.wavelength;
                    waveLengthFilter2 = INVALID_WAVELEN;

                    double OdValue1 = measvals[0].od_value.Value;
                    double OdValue2 = INVALID_ODVAL;

                    string calcinfo1 = measvals[0].od_value.calcinfo;
                    string calcinfo2 = "";

                    int row = RowNumberFromWellName(well.position);
                    int col = ColNumberFromWellName(well.position);

                    // Two or more values fill the second slot, with the second value; with one the
                    // second keeps the invalid markers.
                    if (measvals.Length >= 2)
                    {
                        waveLengthFilter2 = measvals[1].filter.wavelength;
                        OdValue2 = measvals[1].od_value.Value;
                        calcinfo2 = measvals[1].od_value.calcinfo;
                    }
                    
                    //valid
                    dataset.WellOD.AddWellODRow(
                        true,
                        well.position,
                        row,
                        col,
                        waveLengthFilter1,
                        OdValue1,
                        calcinfo1,
                        waveLengthFilter2,
                        OdValue2,
                        calcinfo2,
                        parentTable);

                    if ((row >= 1) && (row <= 8) &&
                        (col >= 1) && (col <= 12))
                    {
                        wellExists[row - 1, col - 1] = true;
                    }
                }
            }
            // Not all well positions are filled in measdata.
            // We have to fill in the missing wells with "numvalid==false" 
            // so that the correct well graph is displayed.
            for (int row = 0; row < 8; row++)
            {
                for (int col = 0; col < 12; col++)
                {
                    // If the data holds only A1 and B7, this adds 94 invalid rows named by
                    // BuildWellName, each with INVALID_ODVAL and calcinfo "dummy".
                    if (!wellExists[row, col])
                    {
                        // well not yet in table
                        //invalid
                        dataset.WellOD.AddWellODRow(
                            false,
                            BuildWellName(row + 1, col + 1),
                            row + 1,
                            col + 1,
                            waveLengthFilter1,
                            INVALID_ODVAL,
                            "dummy",
                            waveLengthFilter2,
                            INVALID_ODVAL,
                            "dummy",
                            parentTable);
                    }
                }
            }
            return counter+1;
        }
        
        
        #region Import Thread
        /// <summary>
        /// Raises Start, fills a data set from a default pool value and discards it, waits two
        /// seconds, then raises Finished.
        /// </summary>
        private void _ImportDataThread()
		{
			//Import beginnt
			if (Start != null) 
			{
				Start(this, EventArgs.Empty);
			}
            FillDataSet(default(EwDatImport.tAssayData));
			Thread.Sleep(2000);
			//Import beflissen
			if (Finished != null) 
			{
				Finished(this, EventArgs.Empty);
			}
		}
		#endregion //Import Thread
	}
}
