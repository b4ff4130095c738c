/*
 * Reads an XML assay data file into a tAssayData holding plate and assay metadata plus a
 * dictionary of steps keyed by each step element's tag name. ReadXPath loads the file into an
 * XPathDocument, moves to the root element and hands the same tAssayData, by ref, to one parser
 * per section. MetaData and StepState are required: if either fails, EwDatException is thrown.
 * StepPara, StepParaHtml and StepData then only fill Base64-decoded text into entries StepState
 * already created, so StepState must run first. The results of those three later parsers are
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace QUAVABEX.WelteNor
{
    /// <summary>
    /// Thrown by ReadXPath when the MetaData or StepState section cannot be parsed, and by
    /// ParseElement_StepState inside its FormatException handler.
    /// </summary>
    public class EwDatException : SystemException
    {
        public EwDatException(string msg)
            : base(msg)
        {
        }
    }

    public class EwDatImport
    {
        #region Helper Class

        /// <summary>
        /// tSteps is keyed by the step element's name, such as "Step3", not by StepNumber, and the
        /// later passes find their targets through that key.
        /// </summary>
        public struct tAssayData
        {
            public tMetaData MetaData;
            public Dictionary<string, tStepInfo> tSteps;
        }

        public struct tMetaData
        {
            public string PlateID;
            public string AssayName;
            public string AssayDescription;
            /// <summary>
            /// ParseElement_MetaData sizes these arrays to EwDat_MaxCount_WashLabels and
            /// EwDat_MaxCount_DispenserLabels, and slot i-1 holds inlet number i.
            /// </summary>
            public tLiquidLabel[] WashLabels;
            public tLiquidLabel[] DispenserLabels;
        }

        public struct tLiquidLabel
        {
            public string Label;
            public string Ident;
        }

        /// <summary>
        /// StepNameToEnum fills this from the Type attribute, and any text it does not know becomes
        /// Undefined.
        /// </summary>
        public enum EnumStepTypes
        {
            Incubate = 0,
            Shake = 1,
            Wash = 2,
            Dispense = 3,
            Measure = 4,
            ManualStep = 5,
            // UNDEFINED MUST BE LAST!!!
            Undefined = -1
        }

        /// <summary>
        /// All values except StepNumber and StepType are kept as strings, temperatures get
        /// EWDat_TempUnit appended, and the last three fields stay null unless a matching child
        /// appears in the optional sections.
        /// </summary>
        public struct  tStepInfo
        {
            public long StepNumber;
            public EnumStepTypes  StepType;
            public string StepName;
            public string State;
            public string StartTime;
            public string StartTemperature;
            public string EndTime;
            public string EndTemperature;
            public string StepParameterXml;
            public string StepParameterHtml;
            public string StepData;
        }
        #endregion

        #region Constant Tags

        public const string EwDat_Root_Tag = "SelleroElisaWorkstationData";

        /// <summary>
        /// These section names are selected relative to the root element, not as absolute paths.
        /// </summary>
        public const string EwDat_Meta_Tag = "MetaData";
        public const string EwDat_StepState_Tag = "StepState";
        public const string EwDat_StepPara_Tag = "StepPara";
        public const string EwDat_StepParaHtml_Tag = "StepParaHtml";
        public const string EwDat_StepData_Tag = "StepData";
        /// <summary>
        /// Appended only to a non-empty temperature attribute, so "37" becomes "37 °C" and a
        /// missing value stays "".
        /// </summary>
        public const string EWDat_TempUnit = " °C";

        /// <summary>
        /// ParseElement_MetaData reads WasherInlet1 to WasherInlet3 and DispenserInlet1 to
        /// DispenserInlet4, and any element numbered higher is not read.
        /// </summary>
        public const int EwDat_MaxCount_WashLabels = 3;
        public const int EwDat_MaxCount_DispenserLabels = 4;

        #endregion

        /// <summary>
        /// Exceptions from XmlReader for a missing file or malformed XML, and Base64
        /// FormatExceptions from the step passes, propagate to the caller unwrapped.
        /// </summary>
        static public tAssayData ReadXPath(string ewdatFile)
        {
            // Return-Structure
            tAssayData tData = new tAssayData();

            // Parse ElementPlate-XML-File
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs in the file are skipped instead of processed.
            settings.DtdProcessing = DtdProcessing.Ignore;
            // With no resolver, external entities and DTDs are not fetched from anywhere.
            settings.XmlResolver = null;
            XPathDocument doc;
            using (XmlReader reader = XmlReader.Create(ewdatFile, settings))
            {
                // XPathDocument reads the whole tree into memory, so the reader can be disposed
                // before navigation starts.
                doc = new XPathDocument(reader);
            }
            XPathNavigator Navigator = doc.CreateNavigator();

            // Extract root tag
            Navigator.MoveToRoot();
            // Moves from the document node to its first child, and every following
            // SelectSingleNode call is relative to that node.
            Navigator.MoveToFirstChild();

            // Extract Meta
            XPathNavigator naviMeta = Navigator.SelectSingleNode(EwDat_Meta_Tag);
            // The MetaData parser returns false only when the section is absent, because each
            // missing child gets a default value.
            if (!ParseElement_MetaData(naviMeta, ref tData))
            {
                throw new EwDatException("Unknown MetaData format!");
            }

            // Extract StepState
            XPathNavigator naviState = Navigator.SelectSingleNode(EwDat_StepState_Tag);
            // False here means the section is missing, has no children, or none of its children
            // yielded a numbered step.
            if (!ParseElement_StepState(naviState, ref tData))
            {
                throw new EwDatException("Unknown SetpState format!");
            }

            // Extract StepPara (optional?)
            XPathNavigator naviStepPara = Navigator.SelectSingleNode(EwDat_StepPara_Tag);
            // The return value is ignored, so a missing or mismatching section leaves
            // StepParameterXml null on the affected steps.
            ParseElement_StepPara(naviStepPara, ref tData);

            // Extract StepParaHtml (optional?)
            XPathNavigator naviStepParaHtml = Navigator.SelectSingleNode(EwDat_StepParaHtml_Tag);
            ParseElement_StepParaHtml(naviStepParaHtml, ref tData);

            // Extract StepData (optional?)
            XPathNavigator naviStepData = Navigator.SelectSingleNode(EwDat_StepData_Tag);
            ParseElement_StepData(naviStepData, ref tData);

            return tData;
        }

        /// <summary>
        /// Missing elements become "" rather than null. Because GetAttribute returns "" for an
        /// absent attribute, every string this method fills is non-null.
        /// </summary>
        private static bool ParseElement_MetaData(XPathNavigator meta, ref tAssayData data)
        {
            if (meta == null)
                return false;

            // Extract PlateID
            XPathNavigator naviPlateID = meta.SelectSingleNode("PlateID");
            if (naviPlateID != null)
            {
                // Value is the concatenated text of the element and all its descendants.
                data.MetaData.PlateID = naviPlateID.Value;
            }
            else
            {
                data.MetaData.PlateID = "";
            }

            // Extract AssayName
            XPathNavigator naviAssayName = meta.SelectSingleNode("AssayName");
            if(naviAssayName != null)
            {
                data.MetaData.AssayName = naviAssayName.Value;
            }
            else
            {
                data.MetaData.AssayName = "";
            }
            // Extract AssayDescription
            XPathNavigator naviAssayDescr = meta.SelectSingleNode("AssayDescr");
            if(naviAssayDescr != null)
            {
                data.MetaData.AssayDescription = naviAssayDescr.Value;
            }
            else
            {
                data.MetaData.AssayDescription = "";
            }

            // Wash Labels
            if(data.MetaData.WashLabels==null)
                data.MetaData.WashLabels = new tLiquidLabel[EwDat_MaxCount_WashLabels];
            // ReadXPath passes a fresh struct, so the null branch above always creates the arrays
            // there. This check only matters for a caller-supplied array of the wrong length.
            if(data.MetaData.WashLabels.Length!=EwDat_MaxCount_WashLabels)
                data.MetaData.WashLabels = new tLiquidLabel[EwDat_MaxCount_WashLabels];

            // The tag suffix is 1-based and the array index is 0-based, so WasherInlet2 fills
            // WashLabels[1].
            for(int i=1;i<=EwDat_MaxCount_WashLabels;i++)
            {
                string sInlet = "WasherInlet" + i;
                XPathNavigator naviLiquid = meta.SelectSingleNode(sInlet);
                if(naviLiquid!=null)
                {
                    // Both values come from attributes of the inlet element, not from its text.
                    data.MetaData.WashLabels[i - 1].Label = naviLiquid.GetAttribute("Label", "");
                    data.MetaData.WashLabels[i - 1].Ident = naviLiquid.GetAttribute("Ident", "");
                }
                else
                {
                    data.MetaData.WashLabels[i - 1].Label = "";
                    data.MetaData.WashLabels[i - 1].Ident = "";
                }
            }

            // Dispenser Labels
            if(data.MetaData.DispenserLabels==null)
                data.MetaData.DispenserLabels = new tLiquidLabel[EwDat_MaxCount_DispenserLabels];
            if(data.MetaData.DispenserLabels.Length != EwDat_MaxCount_DispenserLabels)
                data.MetaData.DispenserLabels = new tLiquidLabel[EwDat_MaxCount_DispenserLabels];

            // Same scheme as the wash inlets: DispenserInlet4 fills DispenserLabels[3].
            for(int i=1;i<=EwDat_MaxCount_DispenserLabels;i++)
            {
                string sInlet = "DispenserInlet" + i;
                XPathNavigator naviLiquid = meta.SelectSingleNode(sInlet);
                if (naviLiquid != null)
                {
                    data.MetaData.DispenserLabels[i - 1].Label = naviLiquid.GetAttribute("Label", "");
                    data.MetaData.DispenserLabels[i - 1].Ident = naviLiquid.GetAttribute("Ident", "");
                }
                else
                {
                    data.MetaData.DispenserLabels[i - 1].Label = "";
                    data.MetaData.DispenserLabels[i - 1].Ident = "";
                }
            }


            return true;
        }

        /// <summary>
        /// Uses exact, case-sensitive matching, and the manual step is spelled "Manual" in the
        /// file. Any other string, including "" from an absent attribute, maps to Undefined.
        /// </summary>
        static EnumStepTypes StepNameToEnum(string stepName)
        {
            if(stepName == "Incubate")
                return EnumStepTypes.Incubate;
            if(stepName == "Shake")
                return EnumStepTypes.Shake;
            if(stepName == "Wash")
                return EnumStepTypes.Wash;
            if(stepName == "Dispense")
                return EnumStepTypes.Dispense;
            if(stepName == "Manual")
                return EnumStepTypes.ManualStep;
            if(stepName == "Measure")
                return EnumStepTypes.Measure;
            return EnumStepTypes.Undefined;
        }

        /// <summary>
        /// Returns -1 for non-element nodes, for names without "Step" and for names without digits.
        /// Otherwise it returns the first run of digits, so "Step12" gives 12 and "Step3a4" gives
        /// 3.
        /// </summary>
        static long GetNumberFromInlinedTag(XPathNavigator element)
        {
            Regex r = new Regex(@"\d+");
            if (element.NodeType != XPathNodeType.Element)
                return -1;
            // Contains is case-sensitive, so "step1" gives -1, while "PreStep2" passes and gives
            // 2.
            if (element.Name.Contains("Step"))
            {
                // Match extract numbers
                Match m = r.Match(element.Name);
                if (m.Success)
                {
                    // int.Parse throws OverflowException for a digit run above int range, such as
                    // "Step99999999999".
                    return int.Parse(m.Value);
                }
            }
            return -1;
        }

        /// <summary>
        /// Walks every child of the section and turns each one with a usable number into an entry.
        /// It moves the navigator it was given, which is a separate instance returned by
        /// SelectSingleNode.
        /// </summary>
        private static bool ParseElement_StepState(XPathNavigator states, ref tAssayData data)
        {
            // Only process element states
            if (states == null)
                return false;
            if (states.NodeType != XPathNodeType.Element)
                return false;
            if (states.HasChildren == false)
                return false;
            // Text or comment children reach GetNumberFromInlinedTag as non-elements, get -1, and
            // are skipped.
            states.MoveToFirstChild();

            if (data.tSteps == null)
                data.tSteps = new Dictionary<string, tStepInfo>();

            do
            {
                tStepInfo step = new tStepInfo();
                // Tag = StepX (theoretically should be!)
                // Attributes = Type, Name, State, StartTime, StartTemp, EndTime, EndTemp

                // get number
                step.StepNumber = GetNumberFromInlinedTag(states);
                // A name such as "Step0" gives 0 and is accepted, because only the -1 returned for
                // rejected nodes is filtered out.
                if (step.StepNumber >= 0)
                {
                    string sStepType = states.GetAttribute("Type", "");
                    step.StepType = StepNameToEnum(sStepType);
                    step.StepName = states.GetAttribute("Name", "");
                    step.State = states.GetAttribute("State", "");
                    try
                    {
                        step.StartTime = states.GetAttribute("StartTime", "");
                        step.EndTime = states.GetAttribute("EndTime", "");
                    }
                    catch (FormatException)
                    {
                        throw new EwDatException("Date/Time Format not valid!");
                    }
                    step.StartTemperature = states.GetAttribute("StartTemp", "");
                    if(step.StartTemperature.Length > 0)
                    {
                        step.StartTemperature = step.StartTemperature + EWDat_TempUnit;
                    }
                    step.EndTemperature = states.GetAttribute("EndTemp", "");
                    if(step.EndTemperature.Length > 0)
                    {
                        step.EndTemperature = step.EndTemperature + EWDat_TempUnit;
                    }

                    // Add throws ArgumentException if two children share a name. "Step1" and
                    // "Step01" both have number 1 but are stored under different keys.
                    data.tSteps.Add(states.Name, step);
                }


            } while (states.MoveToNext());


            // Returns false when no child qualified, and ReadXPath then throws EwDatException.
            if (data.tSteps.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Each child is matched to a step by element name, and children with no entry from
        /// StepState are skipped.
        /// </summary>
        private static bool ParseElement_StepPara(XPathNavigator stepparams, ref tAssayData data)
        {
            if (stepparams == null)
                return false;
            if (stepparams.NodeType != XPathNodeType.Element)
                return false;
            if (stepparams.HasChildren == false)
                return false;
            stepparams.MoveToFirstChild();

            if (data.tSteps == null)
                data.tSteps = new Dictionary<string, tStepInfo>();

            do
            {
                if (data.tSteps.ContainsKey(stepparams.Name))
                {
                    string stepParamXml = "";

                    string sStepType = stepparams.GetAttribute("Type", "");
                    // Type and Name must equal what StepState recorded. The first mismatch returns
                    // false at once, which keeps the updates already made and leaves the remaining
                    // children unprocessed.
                    if (data.tSteps[stepparams.Name].StepType != StepNameToEnum(sStepType))
                    {
                        return false;
                    }
                    string sStepName = stepparams.GetAttribute("Name", "");
                    if (data.tSteps[stepparams.Name].StepName != sStepName)
                    {
                        return false;
                    }

                    // Only a string-typed value is decoded, and any other type leaves the field as
                    // "".
                    if (stepparams.ValueType == typeof(string))
                    {
                        // Base 64 decoding

                        byte[] b64decode = Convert.FromBase64String(stepparams.Value);
                        // Encoding.Unicode is UTF-16 little-endian, so every two bytes become one
                        // character and the payload must have been encoded that way.
                        stepParamXml = System.Text.Encoding.Unicode.GetString(b64decode);
                    }

                    // tStepInfo is a struct, so the indexer returns a copy, and only writing the
                    // copy back changes the stored entry.
                    tStepInfo t = data.tSteps[stepparams.Name];
                    t.StepParameterXml = stepParamXml;
                    data.tSteps[stepparams.Name] = t;
                }
            } while (stepparams.MoveToNext());

            // The count reflects the entries StepState created, not how many were updated, so this
            // returns true whenever any step exists.
            if (data.tSteps.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Same matching and decoding as ParseElement_StepPara but fills StepParameterHtml.
        /// </summary>
        private static bool ParseElement_StepParaHtml(XPathNavigator stepparams, ref tAssayData data)
        {
            if (stepparams == null)
                return false;
            if (stepparams.NodeType != XPathNodeType.Element)
                return false;
            if (stepparams.HasChildren == false)
                return false;
            stepparams.MoveToFirstChild();

            if (data.tSteps == null)
                data.tSteps = new Dictionary<string, tStepInfo>();

            do
            {
                if (data.tSteps.ContainsKey(stepparams.Name))
                {
                    string stepParamHtml = "";

                    string sStepType = stepparams.GetAttribute("Type", "");
                    // A mismatched Type or Name ends the pass here, leaving StepParameterHtml null
                    // on every later step.
                    if (data.tSteps[stepparams.Name].StepType != StepNameToEnum(sStepType))
                    {
                        return false;
                    }
                    string sStepName = stepparams.GetAttribute("Name", "");
                    if (data.tSteps[stepparams.Name].StepName != sStepName)
                    {
                        return false;
                    }

                    if (stepparams.ValueType == typeof(string))
                    {
                        // Base 64 decoding
                        byte[] b64decode = Convert.FromBase64String(stepparams.Value);
                        stepParamHtml = System.Text.Encoding.Unicode.GetString(b64decode);
                    }

                    tStepInfo t = data.tSteps[stepparams.Name];
                    t.StepParameterHtml = stepParamHtml;
                    data.tSteps[stepparams.Name] = t;
                }
            } while (stepparams.MoveToNext());

            // Returns true after a full loop even when no child matched a step.
            return true;
        }

        /// <summary>
        /// Same matching and decoding as ParseElement_StepPara but fills StepData, and it returns
        /// on the first Type or Name mismatch.
        /// </summary>
        private static bool ParseElement_StepData(XPathNavigator stepdatas, ref tAssayData data)
        {
            if (stepdatas == null)
                return false;
            if (stepdatas.NodeType != XPathNodeType.Element)
                return false;
            if (stepdatas.HasChildren == false)
                return false;
            stepdatas.MoveToFirstChild();

            if (data.tSteps == null)
                data.tSteps = new Dictionary<string, tStepInfo>();

            do
            {
                if (data.tSteps.ContainsKey(stepdatas.Name))
                {
                    string stepData = "";

                    string sStepType = stepdatas.GetAttribute("Type", "");
                    if (data.tSteps[stepdatas.Name].StepType != StepNameToEnum(sStepType))
                    {
                        return false;
                    }
                    string sStepName = stepdatas.GetAttribute("Name", "");
                    if (data.tSteps[stepdatas.Name].StepName != sStepName)
                    {
                        return false;
                    }

                    if (stepdatas.ValueType == typeof(string))
                    {
                        // Base 64 decoding
                        byte[] b64decode = Convert.FromBase64String(stepdatas.Value);
                        stepData = System.Text.Encoding.Unicode.GetString(b64decode);
                    }

                    // The entry is copied, changed and written back, as in the other step passes.
                    tStepInfo t = data.tSteps[stepdatas.Name];
                    t.StepData = stepData;
                    data.tSteps[stepdatas.Name] = t;
                }
            } while (stepdatas.MoveToNext());


            // True whenever StepState produced any step, whether or not a StepData child matched.
            if (data.tSteps.Count > 0)
                return true;
            return false;
        }
    }
}
