/*
 * Attempt entity recording one run: its start and end times, the derived duration in milliseconds,
 * health lost, path category chosen, coins collected and risk taken. Timing follows a fixed order:
 * RegisterStartTime, then RegisterEndTime, then CalculateDuration. The remaining setters simply
 * replace a value object with the one given.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;
using System;

namespace DorviZo.Model.PlayerModel
{
    public class Attempt : Entity<ID>
    {
        //Atributos
        public ActivationRecord ActivationRecord { get; private set; }
        public Duration MonitoringDuration { get; private set; }
        public Data TotalHealthLost { get; private set; }
        public Category TypePathChoice { get; private set; }
        public Data CoinsCollected { get; private set; }
        public Data TookRisk { get; private set; }
        //Constructores
        public Attempt(ID id) 
        {
            this.ID = id;
            // The short constructor starts from neutral values: both times MinValue, zero counters
            // and the NA category.
            this.ActivationRecord = new ActivationRecord(DateTime.MinValue,DateTime.MinValue);
            this.MonitoringDuration = new Duration(0);
            this.TotalHealthLost = new Data(0);
            this.TypePathChoice = new Category(Category.TYPE_D);
            this.CoinsCollected = new Data(0);
            this.TookRisk = new Data(0);
        }

        public Attempt(ID id, ActivationRecord activationRecord, Duration monitoringDuration, Data totalHealthLost, Category typePathChoice, Data coinsCollected, Data tookRisk) 
        {
            this.ID = id;
            this.ActivationRecord = activationRecord;
            this.MonitoringDuration = monitoringDuration;
            this.TotalHealthLost = totalHealthLost;
            this.TypePathChoice = typePathChoice;
            this.CoinsCollected = coinsCollected;
            this.TookRisk = tookRisk;
        }
        //Métodos
        public void RegisterStartTime()
        {
            // Starting resets EndTime to MinValue, so a stale end from an earlier run is
            // discarded.
            this.ActivationRecord = new ActivationRecord(DateTime.Now, DateTime.MinValue);
        }
        public void RegisterEndTime()
        {
            // Keeps the recorded start; if no start was set, it stays MinValue and the later
            // duration is enormous.
            this.ActivationRecord = new ActivationRecord(this.ActivationRecord.StartTime, DateTime.Now);
        }
        public void CalculateDuration()
        {
            // Example: a start of 10:00:00.000 and an end of 10:00:02.500 give 2500. If the end is
            // not yet registered it is MinValue, the difference is negative and Duration throws.
            this.MonitoringDuration = new Duration((this.ActivationRecord.EndTime - this.ActivationRecord.StartTime).TotalMilliseconds);
        }

        public void UpdateHealthLost(Data newTotalHealthLost) 
        {
            this.TotalHealthLost = newTotalHealthLost;
        }
        public void UpdateCoinsCollected(Data newCoinsCollected) 
        {
            this.CoinsCollected = newCoinsCollected;
        }

        public void RegisterPathChoice(Category newPath) 
        {
            this.TypePathChoice = newPath;
        }
        public void RegisterRisk(Data newTookRisk) 
        {
            this.TookRisk = newTookRisk;
        }
    }
}
