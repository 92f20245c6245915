/*
 * Holds the source system database, fixed at construction, next to a challenger database that
 * callers can set later; it keeps no logic of its own.
 */
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.CtPlus;

namespace Galbevex.Challenger.Converter.CtPlus.Helpers
{
	/// <summary>
	/// Provides a transient store for various intermediary device models that are required
	/// when transforming CtPlus models to Native models.
	/// </summary>
	internal class TransformationWorkspace
	{
		public TransformationWorkspace(SystemDb systemDb)
		{
			// Stored as given, with no null check.
			SystemDb = systemDb;
		}

		/// <summary>
		/// Gets the ct system database.
		/// </summary>
		/// <value>
		/// The ct system.
		/// </value>
		public SystemDb SystemDb { get; }

		/// <summary>
		/// Gets or sets the challenger database.
		/// </summary>
		/// <value>
		/// The challenger database.
		/// </value>
		public ChallengerDb ChallengerDb { get; set; }
	}
}
