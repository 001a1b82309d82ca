/*
 * In-memory store of Platform aggregates keyed by ID, using only base behaviour.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.PlatformModel.Repository
{
    public class PlatformInMemoryRepository : InMemoryRepository<Platform,ID>, IPlatformRepository
    {
        public PlatformInMemoryRepository() : base() { }
    }
}
