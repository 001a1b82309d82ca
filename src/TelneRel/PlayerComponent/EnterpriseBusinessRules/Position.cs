using System;

namespace TelneRel.PlayerComponent.EnterpriseBusinessRules
{
    /// <summary>
    /// Immutable coordinate pair held as float, keeping about seven significant digits. For
    /// example, 123456.78 is stored as 123456.78125.
    /// </summary>
    [Serializable]
    public class Position
    {
        private float xValue;
        private float yValue;

        /// <summary>
        /// Position constructor
        /// </summary>
        /// <param name="xValue">
        /// The x value in the Cartesian Coordinate System
        /// </param>
        /// <param name="yValue">
        /// The y value in the Cartesian Coordinate System
        /// </param>
        public Position(float xValue, float yValue)
        {
            this.xValue = xValue;
            this.yValue = yValue;
        }

        /// <summary>
        /// Gets x value
        /// </summary>
        /// <returns>
        /// The x value in the Cartesian Coordinate System
        /// </returns>
        public float XValue { get => xValue; }

        /// <summary>
        /// Gets y value
        /// </summary>
        /// <returns>
        /// The y value in the Cartesian Coordinate System
        /// </returns>
        public float YValue { get => yValue; }
    }
}
