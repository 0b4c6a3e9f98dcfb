using System;

namespace FMConfiguration
{
    /// <summary>
    /// Thrown by the RawParameterCollection indexer when an id is absent.
    /// </summary>
    public class ParameterNotFoundException : ApplicationException
    {
        public readonly int paramId;

        public ParameterNotFoundException(int paramId)
            : base("Parameter not found: " + paramId)
        {
            this.paramId = paramId;
        }
    }
}
