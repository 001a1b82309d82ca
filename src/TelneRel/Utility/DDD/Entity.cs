/*
 * Minimal entity contract: every entity exposes a string ID through a getter.
 */
namespace TelneRel.Utility.DDD
{
    public interface Entity
    {
        string ID { get; }
    }
}
