/*
 * Flat section carrier: ID text, active flag and the section's paths as PathDTOs; the list is kept
 * by reference.
 */
using System.Collections.Generic;

namespace DorviZo.Model.MonitoringSectionModel.DTO
{
    public class MonitoringSectionDTO
    {
        public string ID { get; set; }
        public bool Status { get; set; }
        public List<PathDTO> Paths { get; set; }
        public MonitoringSectionDTO(string id, bool status, List<PathDTO> paths)
        {
            this.ID = id;
            this.Status = status;
            this.Paths = paths;
        }

    }
}
