namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Nac region model instance
    /// </summary>
    public class NacRegionModel : DeviceModel
    {
        /// <summary>
        /// DGP unit this Nac Region belongs to
        /// </summary>
        /// <value>
        /// The Dgp unit.
        /// </value>
        public long DgpUnit { get; set; }
    }
}
