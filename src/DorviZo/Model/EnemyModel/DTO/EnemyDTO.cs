/*
 * Flat enemy carrier: ID text plus speed, health and damage as raw doubles, with no validation of
 * its own.
 */
namespace DorviZo.Model.EnemyModel.DTO
{
    public class EnemyDTO
    {
        public string ID { get; set; }
        public double MoveSpeed { get; set; }
        public double Health { get; set; }
        public double DamageOutput { get; set; }

        public EnemyDTO(string iD, double moveSpeed, double health, double damageOutput)
        {
            ID = iD;
            MoveSpeed = moveSpeed;
            Health = health;
            DamageOutput = damageOutput;
        }
    }
}
