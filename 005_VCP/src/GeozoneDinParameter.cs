/*
 * Holds the enable and active-low state of four digital inputs tied to a geozone, packed two bits
 * per input into the high byte of the setting word the base class decodes. The constructor unpacks
 * the word into four DinConfig entries, and config packs them back, so changes made through
 * setDinConfig appear in the next config read.
 */
using System;
using System.Runtime.InteropServices;

internal class DinConfig
{
    bool m_enabled;
    bool m_low;

    public DinConfig( [MarshalAs( UnmanagedType.U1 )]bool enabled, [MarshalAs( UnmanagedType.U1 )]bool low )
    {
        m_enabled = enabled;
        m_low = low;
    }

    public bool enabled
    {
        [return: MarshalAs( UnmanagedType.U1 )]
        get
        {
            return m_enabled;
        }
    }

    public bool low
    {
        [return: MarshalAs( UnmanagedType.U1 )]
        get
        {
            return m_low;
        }
    }
}

internal class GeozoneDinParameter : GeozoneParameter
{

    public GeozoneDinParameter()
        : this( 0x00000000 )
    {
    }

    public GeozoneDinParameter( ushort config )
        : base( config )
    {
        dinConfig = new DinConfig[4];

        // Drops the low byte, so input i then sits at bits 2i (enabled) and 2i+1 (low). For
        // example, 0x0D00 gives input 0 enabled, and input 1 enabled and low.
        config >>= 8;

        for (int i = 0; i < dinConfig.Length; ++i)
        {
            byte enabled = (config & 1) == 0 ? (byte)0 : (byte)1;
            byte low = (config & 2) == 0 ? (byte)0 : (byte)1;

            dinConfig[i] = new DinConfig( enabled == 0 ? false : true, low == 0 ? false : true );

            config >>= 2;
        }
    }

    public override ushort config
    {
        get
        {
            UInt16 value = base.config;

            int shift = 8;
            bool enable = false;

            foreach (DinConfig dec in dinConfig)
            {
                if ( dec.enabled ) {
                    value |= (ushort)(1 << shift);
                    enable = true;
                }

                if ( dec.low ) {
                    value |= (ushort)(2 << shift);
                }

                shift += 2;
            }

            // Any enabled input forces the base Enabled bit on, so 0x0D00 reads back as 0x0D01
            // even when enabled is false.
            if ( enable )
                value |= 1;

            return value;
        }
    }

    DinConfig[] dinConfig = new DinConfig[4];

    public DinConfig getDinConfig( int dinIndex )
    {
        return dinConfig[dinIndex];
    }

    /// <summary>
    /// dinIndex must be 0 to 3, and cfg must not be null, because config reads every entry.
    /// </summary>
    public void setDinConfig( int dinIndex, DinConfig cfg)
    {
        dinConfig[dinIndex] = cfg;
    }
}
