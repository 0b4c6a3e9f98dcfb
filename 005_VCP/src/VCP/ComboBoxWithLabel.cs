/*
 * Holds a label and its combo box as one read-only pair so they can be passed and handled
 * together.
 */
using System.Windows.Forms;

namespace VCP {
    class ComboBoxWithLabel {
        #region ATTRIBUTES
        public readonly Label label;
        public readonly ComboBox comboBox;

        #endregion

        #region CONSTRUCTORS
        public ComboBoxWithLabel(Label _label, ComboBox _comboBox) {
            label = _label;
            comboBox = _comboBox;
        }
        #endregion
    }
}
