/*
 * Wraps the ID of a game entity, such as a collider's GameObject name, for player checks.
 */
using TelneRel.Utility.DDD;

namespace TelneRel.UnityInteractionComponent.Model.Player.DTO
{
    public class EntityDTO: IDTO
    {
        string id;

        public EntityDTO(string id)
        {
            this.id = id;
        }

        public string ID
        {
            get { return id; }
        }
    }
}
