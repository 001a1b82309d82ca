/*
 * Base platform carrier holding only the ID text.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.PlatformModel.DTO
{
    public class PlatformDTO
    {
        public string ID { get; set; }
        public PlatformDTO(string id)
        {
            this.ID = id;
        }
    }
}
