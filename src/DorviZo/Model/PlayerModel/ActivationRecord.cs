/*
 * Value pair of start and end times; Attempt uses DateTime.MinValue in it to mark a time not yet
 * set.
 */
using Shared.DDDUtils;
using System;

namespace DorviZo.Model.PlayerModel
{
    public class ActivationRecord : IValueObject
    {
        //Atributos
        public DateTime StartTime { get; private set; }
        public DateTime EndTime { get; private set; }
        //Constructores
        public ActivationRecord(DateTime startTime, DateTime endTime)
        {
            this.StartTime = startTime;
            this.EndTime = endTime;
        }
    }
}
