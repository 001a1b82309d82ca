/*
 * Animator state behaviour that, when the animator leaves the state it is attached to, switches
 * off the animated GameObject and records it in the shared state manager as a deactivated
 * platform.
 */
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that deactivates a timed platforms once the timer has ended.
    /// </summary>
    public class EndTimedPlatformAnimationEvent : StateMachineBehaviour
    {
        public GameObjectStateManagerComponent gameObjectStateManager { get; set; }

        /// <summary>
        /// Zenject calls this when a container injects the behaviour, as
        /// StateMachineBehaviourAutoInjecter does in its Start.
        /// </summary>
        [Inject]
        public void Construct(GameObjectStateManagerComponent gameObjectStateManager){
            this.gameObjectStateManager = gameObjectStateManager;
        }
   
        override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            animator.gameObject.SetActive(false);
            Debug.Log(gameObjectStateManager);
            gameObjectStateManager.AddDeactivatedPlatform(animator.gameObject);
        }
    }
}
