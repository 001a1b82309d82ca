using TelneRel.Shared.DTO;
using TelneRel.Utility.DDD;

namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules.DTO
{
    public class HintMapper : IMapper<HintDTO, Hint>
    {
        /// <summary>
        /// Convert hint entity to hint DTO
        /// </summary>
        /// <param name="hint">
        /// Hint entity to convert
        /// </param>
        /// <returns>
        /// Hint DTO
        /// </returns>
        public HintDTO ToDTO(Hint hint)
        {
            // This overload reports no neighbours: both navigation flags are always false.
            return new HintDTO(hint.ID, hint.Text.Content, false, false);
        } 
        /// <summary>
        /// Used when the caller knows whether a next and a previous hint exist in the list.
        /// </summary>
        public HintDTO ToDTO(Hint hint, bool hasNextHint, bool hasPrevHint)
        {
            return new HintDTO(hint.ID, hint.Text.Content, hasNextHint, hasPrevHint);
        }

        /// <summary>
        /// Convert hint DTO to hint entity
        /// </summary>
        /// <param name="hintDTO">
        /// Hint DTO to convert
        /// </param>
        /// <returns>
        /// Hint entity
        /// </returns>
        public Hint ToEntity(HintDTO hintDTO)
        {
            // The navigation flags are dropped. Text throws ArgumentException on null or empty
            // content.
            return new Hint(hintDTO.ID, new Text(hintDTO.Content));
        }
    }
}
