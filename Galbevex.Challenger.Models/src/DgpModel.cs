using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// DGP model instance
    /// </summary>
    public class DgpModel : DeviceModel
    {
        /// <summary>
        /// DGP type
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public DgpType Type { get; set; }

        /// <summary>
        /// Parent device for the interface board (primarily for RAS)
        /// </summary>
        /// <value>
        /// The device unit.
        /// </value>
        public long DeviceId { get; set; }

        /// <summary>
        /// Whether the DGP is managed directly (Interface board, RAS) or through a comm device (CADI)
        /// </summary>
        /// <value>
        /// The DGP unit.
        /// </value>
        public long DgpUnit { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is sub device.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is sub device; otherwise, <c>false</c>.
        /// </value>
        public bool SubDevice { get; init; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="DgpModel"/> is polled.
        /// </summary>
        /// <value>
        /// <c>true</c> if polled; otherwise, <c>false</c>.
        /// </value>
        public bool Polled { get; init; }

        /// <summary>
        /// All the sub DGPs associated with this DGP
        /// </summary>
        /// <value>
        /// Collection of DgpModels
        /// </value>
        public IList<DgpModel> SubDgps { get; set; }

        /// <summary>
        /// All the sub RASs associated with this DGP
        /// </summary>
        /// <value>
        /// Collection of RasModels
        /// </value>
        public IList<RasModel> SubRas { get; set; }

        /// <summary>
        /// All the regions that are on this DGP
        /// </summary>
        /// <value>
        /// Collection of RegionModels
        /// </value>
        public IList<RegionModel> Regions { get; set; }

        /// <summary>
        /// All the access poitns that are on this DGP
        /// </summary>
        /// <value>
        /// Collection of DoorModels
        /// </value>
        public IList<DoorModel> AccessPoints { get; set; }

        /// <summary>
        /// Gets or sets the polled RAS devices.
        /// </summary>
        /// <value>
        /// The polled RAS devices.
        /// </value>
        public HashSet<int> PolledRas { get; set; }
    }
}
