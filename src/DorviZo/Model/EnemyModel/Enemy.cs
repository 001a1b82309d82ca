/*
 * Enemy aggregate keyed by ID, holding movement speed, health and damage output; the constructor
 * stores its arguments without null checks and offers no mutators, so the values are fixed once
 * built.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;

namespace DorviZo.Model.EnemyModel
{
    public class Enemy : Entity<ID>, IAggregateRoot
    {
        //Atributtes
        public MoveSpeed MoveSpeed { get; private set; }
        public Health Health { get; private set; }
        public DamageOutput DamageOutput { get; private set; }
        //Constructors
        public Enemy(ID id, MoveSpeed moveSpeed, Health health, DamageOutput damageOutput) 
        {
            this.ID = id;
            this.MoveSpeed = moveSpeed;
            this.Health = health;
            this.DamageOutput = damageOutput;
        }
    }
}
