/*
 * Maps a MonitoringSection and its nested paths to DTOs and back, delegating each path to a fresh
 * PathMapper.
 */
using DorviZo.Model.Common;
using System;
using System.Collections.Generic;

namespace DorviZo.Model.MonitoringSectionModel.DTO
{
    public class MonitoringSectionMapper
    {
        public MonitoringSectionDTO ToDTO(MonitoringSection monitoringSection) 
        {
            // Convert LIST
            List<PathDTO> pathDTOs = new List<PathDTO>();

            // Builds a new list, so the DTO never shares the entity's path list; path order is
            // preserved.
            foreach (Path path in monitoringSection.Paths)
            {
                pathDTOs.Add(new PathMapper().ToDTO(path));
            }

            return new MonitoringSectionDTO(monitoringSection.ID.Value, monitoringSection.Status.Value, pathDTOs);
        }
        public MonitoringSection ToEntity(MonitoringSectionDTO monitoringSectionDTO) 
        {
            // Convert LIST
            List<Path> paths = new List<Path>();

            // A null Paths list throws here; an empty one yields a section with no paths.
            foreach (PathDTO pathDTO in monitoringSectionDTO.Paths)
            {
                paths.Add(new PathMapper().ToEntity(pathDTO));
            }

            return new MonitoringSection(new ID(monitoringSectionDTO.ID), new Status(monitoringSectionDTO.Status), paths);
        }
    }
}
