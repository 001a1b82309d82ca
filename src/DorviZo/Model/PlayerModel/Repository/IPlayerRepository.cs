/*
 * Extends the generic player repository with a lookup of the player that takes no argument.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.PlayerModel.Repository
{
    public interface IPlayerRepository : IRepository<Player, ID>
    {
        Player GetPlayer();
    }
}
