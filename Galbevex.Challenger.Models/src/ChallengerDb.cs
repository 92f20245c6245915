namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Outer structure of the challenger network with labeled bus controller
    /// </summary>
    /// <remarks>
    /// Implements a tree heirarchy that is serializable using the DataContractSerializer.  This tree
    /// is modeled after the Challenger network design.  Physical network will have a bus controller
    /// with multiple panels.  Each panel has its own model
    /// </remarks>
    public class ChallengerDb
    {
        /// <summary>
        /// Gets or sets the system model.
        /// </summary>
        /// <value>
        /// The system model.
        /// </value>
        public SystemModel SystemModel { get; set; } = new ();
    }
}
