/*
 * Handles this particle system's trigger callback: it gathers the particles that entered a trigger
 * this step, finds the object named PL001, and asks the player controller for hazard damage, using
 * the parent's name as the hazard ID, once for each entered particle whose position lies inside
 * that object's collider bounds.
 */
using System.Collections.Generic;
using DorviZo.Controller;
using DorviZo.Model.Common.DTO;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that applies poison damage to the player.
    /// </summary>
    public class ApplyPoisonDamage : MonoBehaviour
    {
        private IPlayerController playerController;

        [Inject]
        public void Construct (IPlayerController playerController){
            this.playerController = playerController;
        }

        public void OnParticleTrigger(){
            ParticleSystem ps = GetComponent<ParticleSystem>();

            List<ParticleSystem.Particle> enteredParticles = new List<ParticleSystem.Particle>();
            ps.GetTriggerParticles(ParticleSystemTriggerEventType.Enter, enteredParticles);

            GameObject playerGameObject = GameObject.Find("PL001");

            // Several particles inside the bounds in one step each cause a separate damage call;
            // the returned task is not awaited.
            foreach (ParticleSystem.Particle particle in enteredParticles){
                Debug.Log("BETA");
                if (playerGameObject.GetComponent<Collider>().bounds.Contains(particle.position)){
                    playerController.ApplyHazardDamage(new GameObjectDTO(transform.parent.name));
                }
            }
        }
    }
}
