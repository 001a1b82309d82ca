/*
 * Extends the generic checkpoint repository keyed by ID with a query that returns the active
 * checkpoint.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;

namespace DorviZo.Model.CheckpointModel.Repository
{
    public interface ICheckpointRepository : IRepository<Checkpoint, ID>
    {
        Checkpoint GetActiveCheckpoint();
    }
}
