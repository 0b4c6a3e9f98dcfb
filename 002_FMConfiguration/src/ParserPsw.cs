/*
 * Parser whose update and reset both throw NotSupportedException on any call.
 */
using System;
using System.Collections.Generic;

using Communication;

namespace FMConfiguration
{
    public class ParserPsw : Parser
    {
        protected override ParserResult onInputUpdate(List<byte> input)
        {
            throw new NotSupportedException();
        }

        protected override void onReset()
        {
            throw new NotSupportedException();
        }
    }
}
