/*
 * Carries the missing parameter id both in paramId and in the message, for example "Parameter not
 * found: 42".
 */
using System;

namespace FMConfiguration
{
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
