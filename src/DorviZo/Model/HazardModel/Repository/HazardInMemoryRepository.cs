/*
 * In-memory store of Hazard aggregates keyed by ID, with base behaviour only.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.HazardModel.Repository
{
    public class HazardInMemoryRepository : InMemoryRepository<Hazard,ID>, IHazardRepository
    {
        public HazardInMemoryRepository() : base() { }
    }
}
