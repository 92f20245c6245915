/*
 * Returns the AreaGroupModel created with the builder; with no setters, the model keeps its
 * initial values.
 */
namespace Galbevex.Challenger.Models.Builders
{
    public class AreaGroupBuilder
    {
        private readonly AreaGroupModel _areaGroupModel = new AreaGroupModel();

        public AreaGroupBuilder()
        {
        }

        public AreaGroupModel Build()
        {
            return _areaGroupModel;
        }
    }
}
