/*
 * Receives a timed platform event and sets the Animator's isOnTop flag only on the platform whose
 * GameObject name equals the DTO's ID, so one event can reach every platform.
 */
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PlatformModel;
using DorviZo.Model.PlatformModel.DTO;
using UnityEngine;

namespace DorviZo.View
{
    public class StartPlatformCountDownComponent : MonoBehaviour
    {
        public void StartPlatformAnimation(Component sender, object data) 
        {
            if (((TimedPlatformDTO)data).ID.Equals(transform.gameObject.name))
            {
                GetComponent<Animator>().SetBool("isOnTop", true);
            }
        }
    }
}
