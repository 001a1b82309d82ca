/*
 * Memberless marker interface that types implement to carry this label.
 */
namespace Shared.DDDUtils
{
    public interface IAggregateRoot
    {
    }
}
