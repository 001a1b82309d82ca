/*
 * In-memory store of Coin aggregates keyed by ID, adding nothing to its base.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.CoinModel.Repository
{
    public class CoinInMemoryRepository : InMemoryRepository<Coin,ID>, ICoinRepository
    {
        public CoinInMemoryRepository() : base() { }
    }
}
