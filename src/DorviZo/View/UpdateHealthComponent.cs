/*
 * Mirrors player health on a UI slider from event data, and raises the death event once the
 * displayed value reaches zero or less.
 */
using DorviZo.Model.Events;
using DorviZo.Model.PlayerModel.DTO;
using UnityEngine;
using UnityEngine.UI;

namespace DorviZo.View
{
    public class UpdateHealthComponent : MonoBehaviour
    {
        [SerializeField]
        private Slider healthBar;

        [SerializeField]
        [Header("Events")]
        private GameEvent onPlayerDeathEvent;
        public void UpdateHealth(Component sender, object data)
        {
            // Events carrying anything other than a PlayerDTO are ignored.
            if (data is PlayerDTO)
            {
                PlayerDTO playerDTO = (PlayerDTO)data;
                healthBar.value = (float)playerDTO.Health;
                if (healthBar.value <= 0f)
                {
                    onPlayerDeathEvent.Raise(this, playerDTO);
                }
            }
        }
    }
}
