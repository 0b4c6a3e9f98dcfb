using System.Linq;

namespace FMConfiguration
{
    /// <summary>
    /// Interface of application layer.
    /// </summary>
    public interface IAppLayer
    {
        /// <summary>
        /// Read raw parameters from IDataLink.
        /// </summary>
        /// <returns>RawParameterCollection, key is config_id</returns>
        RawParameterCollection GetConfig();

        /// <summary>
        /// Set raw parameters using IDataLink.
        /// </summary>
        /// <param name="ps">RawParameterCollection, key is config_id</param>
        void SetConfig(RawParameterCollection ps);
    }
}
