/*
 * Converts TimedPlatform to TimedPlatformDTO and back, unwrapping the ID and Status into text and
 * bool and rewrapping them.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.PlatformModel.DTO
{
    public class TimedPlatformMapper
    {
        public TimedPlatformDTO ToDTO(TimedPlatform timedPlatform)
        {
            return new TimedPlatformDTO(timedPlatform.ID.Value, timedPlatform.Status.Value);
        }
        public TimedPlatform ToEntity(TimedPlatformDTO timedPlatformDTO)
        {
            return new TimedPlatform(new ID(timedPlatformDTO.ID), new Status(timedPlatformDTO.Status));
        }
    }
}
