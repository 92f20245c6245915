/*
 * Builds one FloorGroupModel in the same pattern as the door and alarm group builders. Setters
 * write into a single instance. A held PanelModel decides PanelAddress at Build, and a group still
 * blank then is named from its address.
 */
namespace Galbevex.Challenger.Models.Builders
{
    public class FloorGroupBuilder
    {
        private readonly FloorGroupModel _floorGroupModel = new FloorGroupModel();
        private PanelModel? _panel;

        public FloorGroupBuilder()
        {
        }

        public FloorGroupBuilder(string name, int address)
        {
        }

        public FloorGroupBuilder Name(string name)
        {
            if (!string.IsNullOrWhiteSpace(name))
            {
                _floorGroupModel.Name = name;
            }

            return this;
        }

        public FloorGroupBuilder SetAddress(int address)
        {
            _floorGroupModel.Address = address;
            return this;
        }

        public FloorGroupBuilder Default()
        {
            // Fixes address 11 and the name "Floor Group 011".
            return SetAddress(11)
                .Name($"Floor Group {11:D3}");
        }

        public FloorGroupBuilder SetPanel(int panelAddress)
        {
            _floorGroupModel.PanelAddress = panelAddress;
            return this;
        }

        public FloorGroupBuilder SetPanel(PanelModel panel)
        {
            _panel = panel;
            return this;
        }

        public FloorGroupModel Build()
        {
            PreBuildAdjustments();
            return _floorGroupModel;
        }

        private void PreBuildAdjustments()
        {
            if (_panel != null)
            {
                // A held panel takes precedence over any address stored by SetPanel(int).
                _floorGroupModel.PanelAddress = _panel.Address;
            }
            if (string.IsNullOrWhiteSpace(_floorGroupModel.Name))
            {
                // With no name set, address 3 becomes "FloorGroup #003".
                _floorGroupModel.Name = $"FloorGroup #{_floorGroupModel.Address:D3}";
            }
        }
    }
}
