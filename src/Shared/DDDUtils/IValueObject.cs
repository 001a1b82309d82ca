/*
 * Memberless marker interface for classes treated as value objects.
 */
namespace Shared.DDDUtils
{
    public interface IValueObject
    {
    }
}
