/// <summary>
/// Gives the base class the low 16 bits of a config word, which subclasses widen through
/// longConfig.
/// </summary>
class GeozoneLongParameter : GeozoneParameter  {
    #region CONSTRUCTORS

    public GeozoneLongParameter()
    { }
    public GeozoneLongParameter(uint config) : base((ushort)config) { 
    
    }
    #endregion

    #region PROPERTIES

    public virtual uint longConfig { get { return config; } }

    #endregion

}
