using System.Collections.Generic;
using VCPLibrary.SetupWizard;
using System.Windows.Forms;

namespace VCPLibrary
{
    public interface IPeripherals
    {
        /// <summary>
        /// Lists the peripheral options available on one port of the given device model.
        /// </summary>
        List<PortItem> GetItemsForPort(HW dev_type, PortsOptions.Port port);
    }

    public interface IStatusDisplay
    {
        string StatusMessage { get; set; }
    }
}

namespace VCPLibrary.SetupWizard
{
    /// <summary>
    /// One wizard step; pages form a chain through the settable Next property.
    /// </summary>
    public interface IWizardPage
    {
        /// <summary>
        /// Return the next page in the wizard.
        /// </summary>
        IWizardPage Next { get; set; }

        Control Control { get; }

        /// <summary>
        /// An indication as to whether or not the page is satisfied
        /// and the wizard can progress to the next page
        /// </summary>
        bool CanContinue();

        string Title { get; }
    }
}
