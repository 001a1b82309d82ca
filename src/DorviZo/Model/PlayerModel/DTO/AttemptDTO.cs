/*
 * Flat attempt carrier that splits the activation record into StartTime and EndTime and turns
 * every other value object into a primitive. Duration is in milliseconds as computed by Attempt,
 * TypePathChoice holds a Category label, and the numeric counters are doubles. No checks run here;
 * validation happens only when AttemptMapper rebuilds the entity.
 */
using DorviZo.Model.Common;
using System;

namespace DorviZo.Model.PlayerModel.DTO
{
    public class AttemptDTO
    {
        //Atributos
        //campos que "conformam" o objeto em si!
        public string ID { get;  set; } 
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get;  set; }
        public double Duration { get; set; }
        public double TotalHealthLost { get; set; }
        public string TypePathChoice { get; set; }
        public double CoinsCollected { get;  set; }
        public double TookRisk { get;  set; }
        //Constructores
        public AttemptDTO(string id, DateTime startTime, DateTime endTime, double duration, double totalHealthLost, string typePathChoice, double coinsCollected, double tookRisk) 
        {
            this.ID = id;
            this.StartTime = startTime;
            this.EndTime = endTime;
            this.Duration = duration;
            this.TotalHealthLost = totalHealthLost;
            this.TypePathChoice = typePathChoice;
            this.CoinsCollected = coinsCollected;
            this.TookRisk = tookRisk;
        }
    }
}
