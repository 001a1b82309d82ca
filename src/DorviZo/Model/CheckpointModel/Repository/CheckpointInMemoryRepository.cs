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
            Checkpoint checkpoint = null;
            foreach (Checkpoint dbc in GetAll())
            {
                if (dbc.Status.Value == true)
                {
                    checkpoint = dbc;
                    return checkpoint;
                }
                    
            }
            checkpoint = null;
            return checkpoint;
        }
    }
}
