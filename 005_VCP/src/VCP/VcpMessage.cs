namespace VcpMessage
{
    /// <summary>
    /// The engine-source thresholds that ecoCustomEngineSrc keeps in order.
    /// </summary>
    public enum PARAM_ID_t : sbyte
    {
        PARAM_ID_POWER_SUPPLY,
        PARAM_ID_POWER_SUPPLY_ENGINE_ON,
        PARAM_ID_RPM,
        PARAM_ID_RPM_ENGINE_ON,
    }
}
