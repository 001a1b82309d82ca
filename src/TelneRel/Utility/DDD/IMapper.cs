/*
 * Two-way conversion between a DTO type and an entity type, both constrained to expose string IDs.
 */
namespace TelneRel.Utility.DDD
{
    public interface IMapper<D, E>
        where D : IDTO
        where E : Entity
    {
        D ToDTO(E entity);
        E ToEntity(D dto);
    }
}
