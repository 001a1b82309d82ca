/*
 * Platform carrier extended with the timed platform's on/off flag.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.PlatformModel.DTO
{
    public class TimedPlatformDTO : PlatformDTO
    {
        public bool Status { get; set; }
        public TimedPlatformDTO(string id , bool status) : base(id) 
        {
            this.Status = status;
        }
    }
}
