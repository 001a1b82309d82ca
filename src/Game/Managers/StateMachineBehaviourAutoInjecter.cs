/*
 * Injects Zenject dependencies into the StateMachineBehaviour instances of the Animator on this
 * GameObject, so their [Inject] methods run.
 */
using UnityEngine;
using Zenject;

namespace Game.Managers
{
    /// <summary>
    /// Component that resolve the StateMachineBehaviour classes dependency injection.
    /// </summary>
    public class StateMachineBehaviourAutoInjecter : MonoBehaviour
    {
        private DiContainer container;
        private Animator animator;

        [Inject]
        public void Construct(DiContainer container){
            this.container = container;
            // The Animator is looked up during injection, so it must already be on this
            // GameObject; without one, Start does nothing.
            animator = GetComponent<Animator>();
        }

        public void Start(){
            if (animator != null){
                // Done in Start, after this component's own injection, so the container is already
                // set.
                StateMachineBehaviour[] behaviours = animator.GetBehaviours<StateMachineBehaviour>();
                if (behaviours != null){
                    foreach (var behaviour in behaviours){
                        container.Inject(behaviour);
                    }
                }
            }
        }
    }
}
