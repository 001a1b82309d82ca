/*
 * Minimal DTO contract: every DTO exposes a string ID through a getter.
 */
namespace TelneRel.Utility.DDD
{
    public interface IDTO
    {
        string ID { get; }
    }
}
