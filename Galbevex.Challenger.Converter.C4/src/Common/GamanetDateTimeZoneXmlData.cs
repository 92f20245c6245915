/*
 * Loads time zone mapping XML into two views: a GamanetZones list and a Windows-to-Gamanet
 * dictionary. FromStream rejects a null stream, lets a Builder parse the whole document, and then
 * copies the builder's fields into a new instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Galbevex.Challenger.Converter.C4.Common
{
	/// <summary>
	/// Time zone mapping data loaded from an XML source.
	/// </summary>
	internal sealed partial class GamanetDateTimeZoneXmlData
	{
        /// <summary>
        /// Gets map from Windows time zone IDs to Gamanet time zone IDs.
        /// </summary>
        public IDictionary<string, string> WindowsIdToGamanetIdMap { get; }

		/// <summary>
		/// Gets the Gamanet time zone IDs.
		/// </summary>
		public GamanetZones GamanetMapping { get; }

        private GamanetDateTimeZoneXmlData(Builder builder)
		{
			GamanetMapping = builder._gamanetMapping;
			WindowsIdToGamanetIdMap = builder._windowsIdToGamanetIdMap;
		}

			internal static GamanetDateTimeZoneXmlData FromStream(Stream stream)
		{
			if (stream is null) throw new System.ArgumentNullException(nameof(stream));
			var builder = new Builder();
			builder.ProcessEntireStream(stream);
			return new GamanetDateTimeZoneXmlData(builder);
		}

		/// <summary>
		/// Builder used as we load the time zone map XML.
		/// </summary>
		private class Builder
		{
            internal IDictionary<string, string> _windowsIdToGamanetIdMap;
			internal GamanetZones _gamanetMapping;


			public void HandleXXXField(Stream stream)
			{
			}

            public void ProcessEntireStream(Stream stream)
            {
                var doc = XDocument.Load(stream);
                // Expects gamanetTimezoneMap elements under a gamanetTimezones element of the
                // root, each with WindowsId and GamanetId attributes. A missing element or
                // attribute throws NullReferenceException.
                var list = doc.Root.Element("gamanetTimezones").Elements("gamanetTimezoneMap").Select(x => new GamanetDateTimeZoneMap(x.Attribute("WindowsId").Value, x.Attribute("GamanetId").Value)).ToList();
                // Both views are keyed by WindowsId, so a duplicate WindowsId makes the
                // GamanetZones constructor throw ArgumentException before the dictionary is built.
                this._gamanetMapping = new GamanetZones(list);
                this._windowsIdToGamanetIdMap = list.ToDictionary(x => x.WindowsId, x => x.GamanetId);
            }
        } // class Builder

	} // class GamanetDateTimeZoneXmlData
}
