/*
 * Minimal transfer object carrying only a game object's ID string.
 */
namespace DorviZo.Model.Common.DTO
{
    public class GameObjectDTO
    {
        public string ID { get; set; }
        public GameObjectDTO(string id) { 
            this.ID = id;
        }
    }
}
