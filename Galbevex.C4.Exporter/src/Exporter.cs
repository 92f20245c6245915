/*
 * Turns exported JSON into controller-format text in three steps: the CtPlus converter parses it,
 * the C4 converter maps it, and ExportTool serializes the result. The path, JSON-text and reader
 * overloads all end in the reader overload. An Exporter instance keeps its input, and
 * c4_conversion_start stores the outcome for its properties.
 */
using System;
using System.IO;
using Galbevex.Challenger.Converter.C4;
using Galbevex.Challenger.Converter.C4.Export;
using Galbevex.Challenger.Converter.CtPlus;

namespace Galbevex.C4.Exporter
{
    public class Exporter
    {
        private readonly string _inputJson;
        private string convertedOutput;
        public static string Convert(string jsonString)
        {
            // A string naming an existing file is read as a path; any other string is parsed as
            // the JSON text itself. A failure is thrown on to the caller.
            if (File.Exists(jsonString))
            {
                return ConvertFromPath(jsonString);
            }

            using (var textReader = new StringReader(jsonString))
            {
                return Convert(textReader);
            }
        }

        public static string ConvertFromPath(string path)
        {
            using (var fs = File.OpenRead(path))
            using (var streamReader = new StreamReader(fs))
            {
                return Convert(streamReader);
            }
        }

        public static string Convert(TextReader textReader)
        {
            var challengerData = Galbevex.Challenger.Converter.CtPlus.Converter.FromExport(textReader);
            var c4data = Galbevex.Challenger.Converter.C4.Converter.Export(challengerData);
            return ExportTool.ExportToString(c4data);
        }
        private string convertedResult = string.Empty;
        public Exporter(string json)
        {
            _inputJson = json;
        }
        /// <summary>
        /// Runs the static conversion on the stored input and keeps its output, or exception text,
        /// in convertedOutput and convertedResult.
        /// </summary>
        public bool c4_conversion_start()
        {
            try
            {
                convertedOutput = Convert(_inputJson);
                convertedResult = convertedOutput;
                return true;
            }
            catch (Exception e)
            {
                convertedOutput = e.ToString();
            }
            convertedResult = convertedOutput;
            return false;
        }

        public string c4_conversion_result
        {
            get { return convertedResult; }
        }
        public string c4_conversion_data
        {
            get { return convertedOutput; }
        }
    }
}
