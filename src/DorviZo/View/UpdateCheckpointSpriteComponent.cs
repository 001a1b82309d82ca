/*
 * Swaps this checkpoint's sprite to the activated one when the event's CheckpointDTO ID matches
 * the GameObject name. Other checkpoints that receive the same event ignore it.
 */
using DorviZo.Model.CheckpointModel.DTO;
using UnityEngine;

namespace DorviZo.View
{
    public class UpdateCheckpointSpriteComponent : MonoBehaviour
    {
        [SerializeField]
        private Sprite activedCheckpointSprite;

        public async void UpdateCheckpointSprite(Component sender, object data)
        {
            if (((CheckpointDTO)data).ID.Equals(gameObject.name))
            {
                GetComponent<SpriteRenderer>().sprite = activedCheckpointSprite;
            }
        }
    }
}
