/*
 * Immutable pair linking a Windows time zone ID to a Gamanet time zone ID, with a readable
 * ToString for display.
 */
namespace Galbevex.Challenger.Converter.C4.Common
{
    public sealed class GamanetDateTimeZoneMap
    {
        public string WindowsId { get; }
        public string GamanetId { get; }

		public GamanetDateTimeZoneMap(string windowsId, string gamanetId) 
		{ 
	        WindowsId = windowsId;
	        GamanetId = gamanetId;
		 }

		 public override string ToString() => $"Windows ID: {WindowsId}; Gamanet ID: {GamanetId}";
    }

}
