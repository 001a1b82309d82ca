/*
 * Converts between Platform and PlatformDTO through the ID value alone; no other state exists to
 * map.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.PlatformModel.DTO
{
    public class PlatformMapper
    {
        public PlatformDTO ToDTO(Platform platform)
        {
            return new PlatformDTO(platform.ID.Value);
        }
        public Platform ToEntity(PlatformDTO platformDTO)
        {
            return new Platform(new ID(platformDTO.ID));
        }
    }
}
