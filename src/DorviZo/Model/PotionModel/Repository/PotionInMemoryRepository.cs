/*
 * Potion repository whose storage and lookup all come from the generic in-memory repository.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.PotionModel.Repository
{
    public class PotionInMemoryRepository : InMemoryRepository<Potion, ID>, IPotionRepository
    {
    }
}
