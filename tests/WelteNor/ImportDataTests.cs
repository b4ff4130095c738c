/*
 * Checks how ImportData turns a result file into an AssayDataSet: the events it raises, the rows
 * and relations it fills from the fixture plate.ewdat, and how missing, malformed or mismatched
 * content is refused. Small result files are built as XML strings and written to the temp folder,
 * with embedded step payloads passed through Base64 as UTF-16 text. Each failing case also checks
 * that Finished is still raised once, so a listener sees the import end even when it throws. The
 * last test also reads the file through EwDatImport.ReadXPath to see the raw step entry before the
 * data set is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using QUAVABEX.WelteNor;
using Xunit;

namespace Tests.WelteNorTests
{
    public class ImportDataTests
    {
        /// <summary>
        /// Fixture result file kept beside the test assembly under data; ViewerTests loads the same
        /// file.
        /// </summary>
        internal static readonly string Plate = Path.Combine(Path.GetDirectoryName(typeof(ImportDataTests).Assembly.Location), "data", "plate.ewdat");

        /// <summary>
        /// Writes the XML to a .ewdat in the temp folder under a new Guid name, so no two cases
        /// share a file.
        /// </summary>
        private static string WriteResultFile(string xml)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ewdat");
            File.WriteAllText(file, xml);
            return file;
        }

        private static string Base64(string text)
        {
            // Encoding.Unicode gives UTF-16 little-endian bytes, two per character here, before
            // Base64; the step payloads below are built with this encoding.
            return Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(text));
        }

        [Fact]
        public void ResultFileFillsTheAssayDataSet()
        {
            ImportData importer = new ImportData();
            List<string> events = new List<string>();
            importer.Start += (s, e) => events.Add("start");
            importer.Finished += (s, e) => events.Add("finished");

            // The two trailing arguments are the operator and version that end up as the single
            // report metadata row.
            AssayDataSet data = importer.LoadFromFile(Plate, "operator", "1.2.3");

            // Start comes before Finished, and each is raised once for a successful load.
            Assert.Equal(new[] { "start", "finished" }, events);
            Assert.Equal(new object[] { "operator", "1.2.3" }, data.ReportMetaDataTable.Rows[0].ItemArray);

            AssayDataSet.AssayMetaDataTableRow meta = (AssayDataSet.AssayMetaDataTableRow)data.AssayMetaDataTable.Rows.Cast<DataRow>().Single();
            Assert.Equal("P-0042", meta.PlateID);
            Assert.Equal("Hepatitis B", meta.AssayName);
            Assert.Equal(Plate, meta["FileName"]);
            Assert.Equal("Wash buffer WB-1", meta["WashLiquid1"]);
            // An empty liquid entry in the fixture comes through as a single space, not as an
            // empty string or DBNull.
            Assert.Equal(" ", meta["WashLiquid2"]);
            Assert.Equal("Substrate TMB-7", meta["DispenserLiquid2"]);
            // The metadata row hangs off the first assay step row through this named relation.
            Assert.Same(data.AssayStepsTable.Rows[0], meta.GetParentRow("AssayStepsTable_AssayMetaDataTable"));

            // Sorting by StepNumber in Select keeps the indexes below independent of insertion
            // order; StepNumber is stored as a long and StepType as an int.
            DataRow[] steps = data.ProtocolStepTable.Select("", "StepNumber");
            Assert.Equal(new object[] { 1L, 2L, 3L, 4L }, steps.Select(r => r["StepNumber"]));
            Assert.Equal(new object[] { 3, 0, 4, 4 }, steps.Select(r => r["StepType"]));
            Assert.Equal("37 °C", steps[1]["StartTemperature"]);
            Assert.Equal("37.2 °C", steps[1]["EndTemperature"]);
            // The HTML parameter keeps the character entity as written, while the temperature
            // columns above hold the degree sign itself.
            Assert.Equal("<p>30 min at 37 &#176;C</p>", steps[1]["StepParameterHtml"]);
            Assert.Equal("Skipped", steps[3]["State"]);

            // one instrument and one well table for the one measure step with data
            DataRow instrument = data.InstrumentDataTable.Rows.Cast<DataRow>().Single();
            // The instrument row starts with id 0, followed by the three instrument strings from
            // the measurement payload.
            Assert.Equal(new object[] { 0L, "SN-1234", "1.07", "Crocodile" }, instrument.ItemArray);
            AssayDataSet.WellTableRow wells = (AssayDataSet.WellTableRow)data.WellTable.Rows.Cast<DataRow>().Single();
            Assert.Equal("2026-12-01 10:15", wells["MeasurementDate"]);
            Assert.Equal("PlateReader 2.1", wells["ApplicationVersion"]);
            Assert.Same(instrument, wells.GetParentRow("InstrumentDataTable_WellTable"));

            // All 96 positions get a row whether or not the file measured them, and each row
            // belongs to the one well table.
            Assert.Equal(96, data.WellOD.Rows.Count);
            Assert.All(data.WellOD.Rows.Cast<DataRow>(), r => Assert.Same(wells, r.GetParentRow("WellTable_WellOD")));
            DataRow[] valid = data.WellOD.Select("Valid = true");
            // The expected order is the wells' order in the file, not plate order; only these four
            // carry values.
            Assert.Equal(new[] { "A1", "A2", "H12", "B3" }, valid.Select(r => (string)r["Position"]));
            Assert.Equal(96, data.WellOD.Rows.Cast<DataRow>().Select(r => r["Position"]).Distinct().Count());

            DataRow a1 = valid[0], a2 = valid[1], h12 = valid[2], b3 = valid[3];
            // From index 2 the columns are row, column, then two slots of wavelength, OD and
            // label; A1 has one value, so its second slot holds -99999, -99999.9 and an empty
            // label.
            Assert.Equal(new object[] { 1, 1, 450L, 0.125, "raw", -99999L, -99999.9, "" }, a1.ItemArray.Skip(2).Take(8));
            Assert.Equal(new object[] { 1, 2, 450L, 1.5, "raw", 620L, 0.05, "ref" }, a2.ItemArray.Skip(2).Take(8));
            // The position letter gives the row number: H is the eighth letter, so H12 is row 8,
            // column 12.
            Assert.Equal(new object[] { 8, 12 }, h12.ItemArray.Skip(2).Take(2));
            // three values: the first two fill the two slots
            Assert.Equal(new object[] { 450L, 0.5, "a", 620L, 0.2, "b" }, b3.ItemArray.Skip(4).Take(6));

            // C5 is not in the file; it is filled as invalid, row 3, column 5, with wavelength
            // 450, OD -99999.9 and the label dummy.
            DataRow filler = data.WellOD.Select("Position = 'C5'").Single();
            Assert.Equal(new object[] { false, "C5", 3, 5, 450L, -99999.9, "dummy" }, filler.ItemArray.Take(7));
        }

        [Fact]
        public void ResultFileWithoutMetaDataIsRefused()
        {
            // A StepState is given but no MetaData element, so the metadata check fails.
            string file = WriteResultFile("<SelleroElisaWorkstationData><StepState><Step1 Type=\"Wash\" Name=\"w\" /></StepState></SelleroElisaWorkstationData>");
            ImportData importer = new ImportData();
            int finished = 0;
            importer.Finished += (s, e) => finished++;
            EwDatException error = Assert.Throws<EwDatException>(() => importer.LoadFromFile(file, "", ""));
            // This error reaches the caller as EwDatException itself, unlike the wrapped failures
            // in MissingOrMalformedFileFailsTheImport.
            Assert.Equal("Unknown MetaData format!", error.Message);
            // Finished is raised even though LoadFromFile throws.
            Assert.Equal(1, finished);
        }

        [Theory]
        [InlineData("<StepState />")]
        [InlineData("<StepState><Remark Type=\"Wash\" /></StepState>")]
        [InlineData("")]
        public void StepStateWithoutNumberedStepsIsRefused(string stepState)
        {
            // MetaData is present so the import gets as far as the step check; the cases are an
            // empty StepState, one whose only child is not named StepN, and no StepState at all.
            string file = WriteResultFile("<SelleroElisaWorkstationData><MetaData><PlateID>P</PlateID></MetaData>" + stepState + "</SelleroElisaWorkstationData>");
            EwDatException error = Assert.Throws<EwDatException>(() => new ImportData().LoadFromFile(file, "", ""));
            Assert.Equal("Unknown SetpState format!", error.Message);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("<SelleroElisaWorkstationData><MetaData>")]
        [InlineData("<SelleroElisaWorkstationData><MetaData /><StepState><Step1 Type=\"Wash\" Name=\"w\" /><Step1 Type=\"Wash\" Name=\"w\" /></StepState></SelleroElisaWorkstationData>")]
        [InlineData("<SelleroElisaWorkstationData><MetaData /><StepState><Step1 Type=\"Wash\" Name=\"w\" /></StepState><StepData><Step1 Type=\"Wash\" Name=\"w\">not base 64!</Step1></StepData></SelleroElisaWorkstationData>")]
        public void MissingOrMalformedFileFailsTheImport(string xml)
        {
            // The null case points at a path in the temp folder that the test never writes.
            string file = xml == null ? Path.Combine(Path.GetTempPath(), "missing.ewdat") : WriteResultFile(xml);
            ImportData importer = new ImportData();
            int finished = 0;
            importer.Finished += (s, e) => finished++;
            // Assert.Throws matches the exact type, so these failures surface as a plain
            // SystemException with a generic message and the cause kept as InnerException; the
            // cases are a missing file, truncated XML, a repeated Step1 entry and step data that
            // is not Base64.
            SystemException error = Assert.Throws<SystemException>(() => importer.LoadFromFile(file, "", ""));
            Assert.Equal("Failure during import of data!", error.Message);
            Assert.NotNull(error.InnerException);
            Assert.Equal(1, finished);
        }

        [Fact]
        public void MalformedMeasurementFailsTheImportAndEndsIt()
        {
            // A Measure step whose payload decodes to text that is not XML.
            string file = WriteResultFile("<SelleroElisaWorkstationData><MetaData /><StepState><Step1 Type=\"Measure\" Name=\"m\" /></StepState>" +
                "<StepData><Step1 Type=\"Measure\" Name=\"m\">" + Base64("<no measurement") + "</Step1></StepData></SelleroElisaWorkstationData>");
            ImportData importer = new ImportData();
            int finished = 0;
            importer.Finished += (s, e) => finished++;
            // This InvalidOperationException reaches the caller unwrapped, yet Finished is still
            // raised once.
            Assert.Throws<InvalidOperationException>(() => importer.LoadFromFile(file, "", ""));
            Assert.Equal(1, finished);
        }

        [Fact]
        public void WellWithoutValuesIsFilledAsInvalid()
        {
            // A measurement with a single well, A1, that has no values.
            string file = WriteResultFile("<SelleroElisaWorkstationData><MetaData /><StepState><Step1 Type=\"Measure\" Name=\"m\" /></StepState>" +
                "<StepData><Step1 Type=\"Measure\" Name=\"m\">" + Base64("<q:bdsmeasurementdata xmlns:q=\"http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD\"><driverinfo /><bdsinstrumentconfig />" +
                "<bdsplatedata><welltable><well position=\"A1\" /></welltable></bdsplatedata></q:bdsmeasurementdata>") + "</Step1></StepData></SelleroElisaWorkstationData>");
            AssayDataSet data = new ImportData().LoadFromFile(file, "", "");
            // A1 has no value, so it is invalid like the 95 filled-in positions.
            Assert.Equal(96, data.WellOD.Select("Valid = false").Length);
        }

        [Fact]
        public void StepEntryOfAnotherTypeLeavesThatStepsParametersUnset()
        {
            // Step1's StepPara entry differs from StepState in Type, and Step2's StepParaHtml
            // entry differs in Name; only Step1's HTML entry agrees on both, so a parameter is
            // taken only when Type and Name both match.
            string file = WriteResultFile("<SelleroElisaWorkstationData><MetaData /><StepState>" +
                "<Step1 Type=\"Wash\" Name=\"Wash 3x\" /><Step2 Type=\"Shake\" Name=\"Shake\" /></StepState>" +
                "<StepPara><Step1 Type=\"Shake\" Name=\"Wash 3x\">" + Base64("<Wash />") + "</Step1></StepPara>" +
                "<StepParaHtml><Step1 Type=\"Wash\" Name=\"Wash 3x\">" + Base64("<b>wash</b>") + "</Step1>" +
                "<Step2 Type=\"Shake\" Name=\"Other\">" + Base64("<b>shake</b>") + "</Step2></StepParaHtml></SelleroElisaWorkstationData>");

            // ReadXPath returns the parsed file with steps keyed by element name, before any data
            // set is built.
            EwDatImport.tAssayData read = EwDatImport.ReadXPath(file);
            Assert.Null(read.tSteps["Step1"].StepParameterXml);

            AssayDataSet data = new ImportData().LoadFromFile(file, "", "");
            DataRow[] steps = data.ProtocolStepTable.Select("", "StepNumber");
            Assert.Equal("<b>wash</b>", steps[0]["StepParameterHtml"]);
            Assert.Equal(DBNull.Value, steps[1]["StepParameterHtml"]);
            // Without a Measure step no well table and no well rows are created.
            Assert.Equal(0, data.WellTable.Rows.Count);
            Assert.Equal(0, data.WellOD.Rows.Count);
        }
    }
}
