using System;

namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules
{
    /// <summary>
    /// Immutable: content is set only in the constructor.
    /// </summary>
    public class Text
    {
        private string content;

        /// <summary>
        /// Text constructor. Text must have non-empty content.
        /// </summary>
        /// <param name="content">
        /// The text content
        /// </param>
        public Text(string content)
        {
            // Only null and zero length are rejected, so whitespace-only content such as " " is
            // accepted.
            if (content == null || content.Length == 0)
            {
                throw new ArgumentException("A text requires content in order to be valid;");
            }

            this.content = content;
        }

        /// <summary>
        /// Gets text content
        /// </summary>
        /// <returns>
        /// Text content
        /// </returns>
        public string Content { get => content; }
    }
}
