/*
 * Repository of players keyed by string IDs, with a lookup of the player that takes no argument.
 */
using TelneRel.PlayerComponent.EnterpriseBusinessRules;
using TelneRel.Utility.Infrastructure;

namespace TelneRel.PlayerComponent.AppicationBusinessRules.Repository
{
    public interface IPlayerRepository : IRepository<Player>
    {
        Player GetPlayer();
    }
}
