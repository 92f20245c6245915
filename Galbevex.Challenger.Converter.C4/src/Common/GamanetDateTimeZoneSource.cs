/*
 * Exposes the Windows-to-Gamanet time zone mapping, loaded from an embedded XML resource, as a
 * lazily created shared instance. The first read of Default runs the holder's static constructor,
 * which reads the resource through FromStream and wraps the result. It also builds a reverse map
 * from Gamanet IDs back to Windows IDs. ForWindowsId turns the mapped Gamanet ID into a
 * TimeZoneName enum member.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Galbevex.Challenger.Converter.C4.Common
{

	internal sealed partial class GamanetDateTimeZoneXmlData
	{
		public sealed class GamanetDateTimeZoneSource
		{
			/// <summary>
			/// Placing the instance in its own static class defers loading until Default is first
			/// read. If the resource is absent, the null stream makes FromStream throw, which
			/// surfaces as a TypeInitializationException.
			/// </summary>
			private static class DefaultHolder
			{
				internal static readonly GamanetDateTimeZoneSource builtin;

				static DefaultHolder()
				{
					builtin = new GamanetDateTimeZoneSource(LoadDefaultDataSource());
				}

				private static GamanetDateTimeZoneXmlData LoadDefaultDataSource()
				{
					using (System.IO.Stream stream = typeof(GamanetDateTimeZoneSource).GetTypeInfo().Assembly.GetManifestResourceStream("Galbevex.Challenger.Converter.C4.Common.WindowsToGamanetMap.xml"))
					{
						return FromStream(stream);
					}
				}
			}

			/// <summary>
			/// Gets map from Windows time zone IDs to Gamanet time zone IDs.
			/// </summary>
			public IDictionary<string, string> WindowsIdToGamanetIdMap { get; }

			/// <summary>
			/// Gets map from Gamanet time zone IDs to Windows time zone IDs.
			/// </summary>
			public IDictionary<string, string> GamanetIdToWindowsIdMap { get; }

			public GamanetZones GamanetMapping { get; }

			/// <summary>
			/// Gets the default instance, which is based on data read from the embedded WindowsToGamanetMap.xml.
			/// </summary>		
			public static GamanetDateTimeZoneSource Default => DefaultHolder.builtin;

			private GamanetDateTimeZoneSource(GamanetDateTimeZoneXmlData source)
			{
			    GamanetMapping = source.GamanetMapping;
			    WindowsIdToGamanetIdMap =
			        new ReadOnlyDictionary<string, string>(source.WindowsIdToGamanetIdMap);
			    // When several Windows IDs share one Gamanet ID, the reverse map keeps only the
			    // first of them that the source map enumerates.
			    GamanetIdToWindowsIdMap = new Dictionary<string, string>(
			        from kp in source.WindowsIdToGamanetIdMap
			        group kp by kp.Value into g
			        select new KeyValuePair<string, string>(g.Key, g.First().Key));
			}

			/// <summary>
			/// Provides the Windows/Gamanet mapping for the specified windows time zone ID.
			/// </summary>
			/// <param name="id">Windows time zone ID.</param>
			/// <exception cref="ArgumentException">The windows id is not found</exception>
			public TimeZoneName ForWindowsId(string id)
			{
				if (id is null) throw new ArgumentNullException(nameof(id));
				var found = WindowsIdToGamanetIdMap.TryGetValue(id, out var tzEnumStr);
				if (!found) throw new ArgumentException($"Windows time zone ID {id} not found", nameof(id));

				// Enum.Parse requires the mapped string to name a TimeZoneName member and throws
				// ArgumentException otherwise.
				return Enum.Parse<TimeZoneName>(tzEnumStr);
			}
		} // class GamanetDateTimeZoneSource 
	} // class GamanetDateTimeZoneXmlData
} // namespace
