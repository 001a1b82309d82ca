/*
 * Converts Attempt to AttemptDTO and back field for field; ToEntity re-runs the value-object
 * checks.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.PlayerModel.DTO
{
    public class AttemptMapper
    {
        //Métodos
        public AttemptDTO ToDTO(Attempt attempt)
        {
            return new AttemptDTO(attempt.ID.Value, attempt.ActivationRecord.StartTime, attempt.ActivationRecord.EndTime, attempt.MonitoringDuration.Value, attempt.TotalHealthLost.Value, attempt.TypePathChoice.Text, attempt.CoinsCollected.Value, attempt.TookRisk.Value);
        }
        public Attempt ToEntity(AttemptDTO attemptDTO)
        {
            // Throws when Duration is negative or TypePathChoice is not one of the Category
            // labels; the times themselves are copied as given.
            return new Attempt(new ID(attemptDTO.ID), new ActivationRecord(attemptDTO.StartTime, attemptDTO.EndTime), new Duration(attemptDTO.Duration), new Data(attemptDTO.TotalHealthLost), new Category(attemptDTO.TypePathChoice), new Data(attemptDTO.CoinsCollected), new Data(attemptDTO.TookRisk));
        }
    }
}
