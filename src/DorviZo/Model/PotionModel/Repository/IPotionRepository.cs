/*
 * Declares the potion repository as a generic repository keyed by ID.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.PotionModel.Repository
{
    public interface IPotionRepository : IRepository<Potion, ID>
    {
    }
}
