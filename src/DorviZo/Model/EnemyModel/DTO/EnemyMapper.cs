/*
 * Translates Enemy to EnemyDTO and back; ToEntity rebuilds each value object, so a negative speed
 * or damage throws there.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.EnemyModel.DTO
{
    public class EnemyMapper
    {
       public EnemyDTO ToDTO(Enemy enemy) 
       {
            return new EnemyDTO(enemy.ID.Value, enemy.MoveSpeed.Value, enemy.Health.Value, enemy.DamageOutput.Value);
       }
       public Enemy ToEntity(EnemyDTO enemyDTO) 
       {
            return new Enemy(new ID(enemyDTO.ID), new MoveSpeed(enemyDTO.MoveSpeed), new Health(enemyDTO.Health), new DamageOutput(enemyDTO.DamageOutput));
       }
    }
}
