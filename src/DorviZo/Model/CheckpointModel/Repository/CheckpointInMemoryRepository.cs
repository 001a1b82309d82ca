/*
 * Keeps checkpoints in memory and finds the active one by scanning GetAll for the first whose
 * Status is true. It returns null when none is active, and if several are active the first in
 * enumeration order wins.
 */
using Shared.Infrastructure;
using DorviZo.Model.Common;

namespace DorviZo.Model.CheckpointModel.Repository
{
    public class CheckpointInMemoryRepository : InMemoryRepository<Checkpoint, ID>, ICheckpointRepository
    {
        public CheckpointInMemoryRepository() : base()
        {
            
        }
    
        public Checkpoint GetActiveCheckpoint()
        {
            foreach (Checkpoint checkpoint in GetAll())
            {
                if (checkpoint.Status.Value == true)
                {
                    return checkpoint;
                }
                    
            }
            return null;
        }
    }
}
