/*
 * Base decoder for a geozone's 16-bit setting word: bit 0 is enabled, bits 1 to 3 hold the output
 * channel id, and bit 4 is outside. Subclasses read higher bits and override config, which
 * rebuilds the word from the properties. The parameterless constructor decodes 0, giving disabled,
 * inside and Channel.None.
 */
using System;
using System.Runtime.InteropServices;

internal class GeozoneParameter
{
    protected enum Flags
    {
        Enabled = 0x01,
        Outside = 0x10
    };

    bool m_enabled;
    bool m_outside;
    OutputChannel.Channel m_outputChannel;

    public GeozoneParameter( UInt16 value )
    {
        m_enabled = ( value & (UInt16)Flags.Enabled ) != 0 ? true : false;
        m_outside = ( value & (UInt16)Flags.Outside ) != 0 ? true : false;
        // Only three bits are read, so only channel ids 0 to 7 can come from the word.
        m_outputChannel = OutputChannel.getChannel( ( value >> 1 ) & 0x7 );
    }

    public GeozoneParameter()
        : this( 0 )
    {
    }

    private OutputChannel outputChan;

    public OutputChannel.Channel outputChannel
    {
        get
        {
            return m_outputChannel;
        }

        set
        {
            m_outputChannel = value;
        }

    }

    public bool enabled
    {
        [return: MarshalAs( UnmanagedType.U1 )]
        get
        {
            return m_enabled;
        }

        [param: MarshalAs( UnmanagedType.U1 )]
        set
        {
            m_enabled = value;
        }
    }

    public bool outside
    {
        [return: MarshalAs( UnmanagedType.U1 )]
        get
        {
            return m_outside;
        }

        [param: MarshalAs( UnmanagedType.U1 )]
        set
        {
            m_outside = value;
        }
    }

    public virtual UInt16 config
    {
        get
        {
            UInt16 value = 0;

            if ( enabled ) value |= (UInt16)Flags.Enabled;
            if ( outside ) value |= (UInt16)Flags.Outside;
            // The channel id goes back into bits 1 to 3; for example, Buzzer (2) adds 0x04.
            value |= (UInt16)(OutputChannel.getConfigId( outputChannel ) << 1);

            return value;
        }
    }
}
