/*
 * Declares the coin repository as a generic repository keyed by ID.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.CoinModel.Repository
{
    public interface ICoinRepository : IRepository<Coin, ID>
    {
    }
}
