/*
 * Abstract base for addressed devices. Each device carries an address, a name and a property bag
 * that is created empty at construction. It also exposes overridable debugger text, which
 * subclasses such as the calendar narrow.
 */
using System.Diagnostics;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Individual device model in the network which has an address
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public abstract class DeviceModel 
    {
        /// <summary>
        /// Additional device type specific properties
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        public Properties Properties { get; set; } = new ();

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        public int Address { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets the debugger display.
        /// </summary>
        /// <value>
        /// The debugger display.
        /// </value>
        protected virtual string DebuggerDisplay
        {
            get 
            { 
                // D3 pads the address to three digits, so a RelayModel at address 7 named Exit
                // shows as "RelayModel: 007-Exit"; GetType gives the runtime subclass name.
                return string.Format("{0}: {1:D3}-{2}", this.GetType().Name, this.Address, this.Name); 
            }
        }
    }
}
