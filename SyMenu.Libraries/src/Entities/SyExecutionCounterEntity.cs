using System;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Tracks how many times a specific entity (by GUID) has been executed.
    /// </summary>
    public class SyExecutionCounterEntity
    {
        /// <summary>Global Unique Identifier of the tracked entity.</summary>
        public string Guid { get; private set; }

        /// <summary>Number of times this entity has been executed.</summary>
        public int ExecutionCounter { get; set; }

        /// <summary>Full constructor with explicit execution counter.</summary>
        public SyExecutionCounterEntity(string guid, int executionCounter)
        {
            // Nothing here checks that guid is non-empty or that the counter is non-negative.
            this.Guid = guid;
            this.ExecutionCounter = executionCounter;
        }

        /// <summary>Convenience constructor that initializes counter to 1.</summary>
        public SyExecutionCounterEntity(string guid)
            : this(guid, 1) { }
    }
}
