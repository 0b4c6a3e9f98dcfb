/*
 * Unpacks a 32-bit geozone configuration word into a 16-bit threshold and a comparison kind, and
 * longConfig packs them back over the base configuration.
 */
using System;

class GeozoneAnalogParameter : GeozoneLongParameter {
    #region CONSTRUCTORS

    public GeozoneAnalogParameter()
        : this(0)
    { }
    public GeozoneAnalogParameter(uint config) : base(config) { 
        // The upper 16 bits hold the threshold, so config 0x00320100 gives threshold 50 and
        // comparison LessThan.
        m_threshold = (ushort) (config >> 16);
        m_comparison = (Comparison) (config & (uint)Comparison.Mask);
    }
    #endregion

    #region PROPERTIES

    public override uint longConfig { 
        get { 
            uint retVal = base.longConfig;
            retVal |= ((uint)threshold << 16);
            // Comparison values already sit in bits 8-9, so they are OR-ed in without a shift.
            retVal |= ((uint)comparison);
            return retVal;
            } 
    }

    public ushort threshold {
        get { return m_threshold; }
        set { m_threshold = value; }
    }

    public Comparison comparison {
        get { return m_comparison; }
        set { m_comparison = value; }
    }

    #endregion

    public enum Comparison {
        Equals = 0,
        LessThan = 1 << 8,
        GreaterThan = 2 << 8,
        Mask = 3 << 8,
    }
    ushort m_threshold;
    Comparison m_comparison;
}
