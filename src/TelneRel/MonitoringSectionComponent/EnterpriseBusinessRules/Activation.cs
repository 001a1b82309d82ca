namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules
{
    /// <summary>
    /// Immutable: the flag is set only in the constructor, so MonitoringSection swaps in a new
    /// instance to change state.
    /// </summary>
    public class Activation
    {
        private bool isActive;

        /// <summary>
        /// Activation constructor, that defines if an entity is active or not
        /// </summary>
        /// <param name="isActive">
        /// Active indicator
        /// </param>
        public Activation(bool isActive)
        {
            this.isActive = isActive;
        }

        /// <summary>
        /// Gets active indicator
        /// </summary>
        /// <returns>
        /// Active indicator
        /// </returns>
        public bool IsActive { get => isActive; }
    }
}
