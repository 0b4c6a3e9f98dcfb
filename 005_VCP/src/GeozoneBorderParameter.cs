/*
 * Decodes and re-encodes the 16-bit setting word of a geozone border rule. The base class reads
 * the enable, outside and output-channel bits, and this class adds two direction flags. config
 * rebuilds the word from the current properties. Example: 0x0303 decodes to enabled, channel 1
 * (Led), entering and leaving, and config returns 0x0303 again.
 */
using System;
using System.Runtime.InteropServices;

internal class GeozoneBorderParameter : GeozoneParameter
{
    private enum Flag
    {
        /// <summary>
        /// Bits 8 and 9 lie above every bit the base class uses (0x01, 0x0E and 0x10), so the two
        /// sets of flags never collide.
        /// </summary>
        Entering = 0x100,
        Leaving = 0x200,
    }

    bool m_entering;
    bool m_leaving;

    public GeozoneBorderParameter()
    {
        m_entering = false;
        m_leaving = false;
    }

    public GeozoneBorderParameter( ushort config )
        : base( config )
    {
        m_entering = false;
        m_leaving = false;

        if ( ( config & (UInt16)Flag.Entering ) != 0 ) entering = true;
        if ( ( config & (UInt16)Flag.Leaving ) != 0 ) leaving = true;
    }

    public bool entering
    {
        [return: MarshalAs( UnmanagedType.U1 )]
        get
        {
            return m_entering;
        }

        [param: MarshalAs( UnmanagedType.U1 )]
        set
        {
            m_entering = value;
        }
    }

    public bool leaving
    {
        [return: MarshalAs( UnmanagedType.U1 )]
        get
        {
            return m_leaving;
        }

        [param: MarshalAs( UnmanagedType.U1 )]
        set
        {
            m_leaving = value;
        }
    }

    public override UInt16 config
    {
        get
        {
            UInt16 value = base.config;

            if ( entering ) value |= (UInt16)Flag.Entering;
            if ( leaving ) value |= (UInt16)Flag.Leaving;

            return value;
        }
    }
}
