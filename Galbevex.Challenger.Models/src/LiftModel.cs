using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Lift model instanace
    /// </summary>
    public class LiftModel : DoorModel
    {
        /// <summary>
        /// Gets or sets the floors.
        /// </summary>
        /// <value>
        /// The floors.
        /// </value>
        public IList<int> Floors { get; set; }

        /// <summary>
        /// Gets or sets the input mappings.
        /// </summary>
        /// <value>
        /// The input mappings.
        /// </value>
        public IList<FloorMapping> InputMappings { get; set; }

        /// <summary>
        /// Gets or sets the relay mappings.
        /// </summary>
        /// <value>
        /// The relay mappings.
        /// </value>
        public IList<FloorMapping> RelayMappings { get; set; }

        /// <summary>
        /// Gets or sets the floor landings.
        /// </summary>
        /// <value>
        /// The floor landings.
        /// </value>
        public IList<long> FloorLandings { get; set; }

        /// <summary>
        /// Gets or sets the starting floor.
        /// </summary>
        /// <value>
        /// The starting floor.
        /// </value>
        public short? StartingFloor { get; set; }

        /// <summary>
        /// Gets or sets the last floor.
        /// </summary>
        /// <value>
        /// The last floor.
        /// </value>
        public short? LastFloor { get; set; }

        /// <summary>
        /// Gets or sets the local ras.
        /// </summary>
        /// <value>
        /// The local ras.
        /// </value>
        public int? LocalRas { get; set; }

        /// <summary>
        /// Gets or sets the remote ras.
        /// </summary>
        /// <value>
        /// The remote ras.
        /// </value>
        public int? RemoteRas { get; set; }

        /// <summary>
        /// Gets or sets the lift unit.
        /// </summary>
        /// <value>
        /// The lift unit.
        /// </value>
        public long LiftUnit { get; set; }
    }
}
