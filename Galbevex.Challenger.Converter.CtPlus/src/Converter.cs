/*
 * Turns a CT+ text export into a Challenger database by parsing the reader into the CT+ model,
 * then handing that model to a transformer that builds the new one.
 */
using System.IO;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.CtPlus;

namespace Galbevex.Challenger.Converter.CtPlus
{
    /// <summary>
    ///     Challenger system converter for CT+ system
    /// </summary>
    public class Converter
    {
        public static ChallengerDb FromExport(TextReader textReader)
        {
            // Parsing runs to completion before conversion starts, so the transformer only ever
            // sees the parsed model, never the reader.
            return Convert(GetSystemDatabase(textReader));
        }

        private static SystemDb GetSystemDatabase(TextReader textReader)
        {
            return Import.FromCtSystem(textReader);
        }

        private static ChallengerDb Convert(SystemDb ctPlusSystemDb)
        {
            return new CtPlusDataTransformer(ctPlusSystemDb).TransformData();
        }
    }
}
