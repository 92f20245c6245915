/*
 * Wraps a library call that converts JSON, and reports a status and text through ConversionResult.
 * An Exporter keeps its input from construction. Calling c4_conversion_start runs Convert in mode
 * 0 and stores either the output or the error text, which the two properties then expose.
 */
using System;

namespace Galbevex.C4.ExporterWrapper
{
    public class Exporter
    {
        private readonly string _inputJson;
        private string convertedOutput;

        public static ConversionResult Convert(string inputJson, int mode)
        {
            // The library is called before the mode is checked, so an exception it throws escapes
            // even in echo mode 1 or in an invalid mode.
            string convertedJson = Galbevex.C4.Exporter.Exporter.Convert(inputJson);
            switch (mode)
            {
                case 0:
                    return new ConversionResult(StatusCode.Ok, convertedJson);
                case 1:
                    return new ConversionResult(StatusCode.Ok, inputJson + " test1");
                default:
                    return new ConversionResult(StatusCode.Error,"");
            }
        }

        private string convertedResult = string.Empty;

        public Exporter(string json)
        {
            _inputJson = json;
        }

        public bool c4_conversion_start()
        {
            try
            {
                var result = Convert(_inputJson,0);
                if (result.StatusCode == StatusCode.Ok)
                {
                    convertedOutput = result.Result;
                    convertedResult = convertedOutput;
                    return true;
                }

                convertedOutput = "Error during conversion";
            }
            catch (Exception e)
            {
                convertedOutput = e.ToString();
            }

            // A failure leaves its error text in c4_conversion_result, as a success leaves its output.
            convertedResult = convertedOutput;
                
            return false;
        }

        public string c4_conversion_result => convertedResult;

        /// <summary>
        /// Converted Output
        /// </summary>
        public string c4_conversion_data => convertedOutput;
    }

    public struct ConversionResult
    {
        public ConversionResult(StatusCode statusCode, string result = "")
        {
            StatusCode = statusCode;
            Result = result;
        }

        public StatusCode StatusCode { get;  }
        public string Result { get; private set; }
    }

    public enum StatusCode
    {
        /// <summary>
        /// A default ConversionResult carries this status, because it is the enum's zero value.
        /// </summary>
        Unknown = 0,
        Ok,
        Error
    }
}
