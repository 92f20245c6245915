/*
 * Read-only name, address and long panel address shared by access group models.
 */
namespace Galbevex.Challenger.Models
{
    public interface IAccessGroupModel
    {
        string Name { get; }
        int Address { get; }
        long PanelAddress { get; }
    }
}
