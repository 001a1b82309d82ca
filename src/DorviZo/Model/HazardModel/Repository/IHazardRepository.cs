/*
 * Declares the hazard repository as a generic repository keyed by ID.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.HazardModel.Repository
{
    public interface IHazardRepository : IRepository<Hazard, ID>
    {
    }
}
