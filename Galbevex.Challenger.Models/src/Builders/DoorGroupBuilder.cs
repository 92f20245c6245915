/*
 * Builds one DoorGroupModel the same way AlarmGroupBuilder does. Chained setters write into a
 * single instance. A PanelModel given to SetPanel supplies PanelAddress at Build, over any int
 * passed before or after. A group left unnamed is named from its address.
 */
namespace Galbevex.Challenger.Models.Builders
{
    public class DoorGroupBuilder
    {
        private readonly DoorGroupModel _doorGroupModel = new DoorGroupModel();
        private PanelModel? _panel;

        public DoorGroupBuilder()
        {
        }

        public DoorGroupBuilder Name(string name)
        {
            if (!string.IsNullOrWhiteSpace(name))
            {
                _doorGroupModel.Name = name;
            }

            return this;
        }

        public DoorGroupBuilder SetAddress(int address)
        {
            _doorGroupModel.Address = address;
            return this;
        }

        public DoorGroupBuilder Default()
        {
            // Fixes address 11 and the name "Door Group 011".
            return SetAddress(11)
                .Name($"Door Group {11:D3}");
        }

        public DoorGroupBuilder SetPanel(int panelAddress)
        {
            _doorGroupModel.PanelAddress = panelAddress;
            return this;
        }

        public DoorGroupBuilder SetPanel(PanelModel panel)
        {
            _panel = panel;
            return this;
        }

        public DoorGroupModel Build()
        {
            PreBuildAdjustments();
            return _doorGroupModel;
        }

        private void PreBuildAdjustments()
        {
            if (_panel != null)
            {
                // A held panel takes precedence over any address stored by SetPanel(int).
                _doorGroupModel.PanelAddress = _panel.Address;
            }

            if (string.IsNullOrWhiteSpace(_doorGroupModel.Name))
            {
                // With no name set, address 7 becomes "DoorGroup #007".
                _doorGroupModel.Name = $"DoorGroup #{_doorGroupModel.Address:D3}";
            }
        }
    }
}
