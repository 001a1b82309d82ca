/*
 * String-based form of adding and retrieving the player, taking the player as JSON text.
 */
namespace TelneRel.PlayerComponent.FrameworkDriverLayer.Router
{
    public interface IPlayerRouter
    {
        string AddNewPlayer(string playerJson);
        string GetPlayer();
    }
}
