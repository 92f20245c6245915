/*
 * Device model subtype that adds a settable Name; its parameterless constructor does no setup of
 * its own.
 */
namespace Galbevex.Challenger.Models
{
    public class RootModel : DeviceModel
    {
        #region Properties

        public string Name { get; set; }

        #endregion

        #region Constructors

        public RootModel()
        {
        }

        #endregion
    }
}
