/*
 * Deserializes a JSON text into the converter's data container. Any exception during parsing
 * returns null instead of surfacing the error, so callers must check for null.
 */
using Newtonsoft.Json;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Import
{
    public static class ImportTool
    {
        public static JsonDataContainer ImportFromString(string jsonAsString) 
        {
            try
            {
                return JsonConvert.DeserializeObject<JsonDataContainer>(jsonAsString);
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
