/*
 * Holds one IO's on and off SMS texts with their labels and availability, raising PropertyChanged
 * whenever either text is set so a bound view can refresh; IsValidText checks a text against a
 * fixed allowed character set.
 */
using System;
using System.Linq;

namespace VCPLibrary {
    public class CustomSMSItem : System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Punctuation allowed besides ASCII letters and digits, including the space.
        /// </summary>
        private static readonly string validChars = " @$\"!#%&'()*+,-./:;<=>?";

        public readonly int IOId;

        public bool Available { get; private set; } = false;
        public bool OnAvailable { get; private set; } = false;
        public bool OffAvailable { get; private set; } = false;

        public string OnLabel { get; private set; }
        public string OffLabel { get; private set; }

        private string onText = "";
        public string OnText {
            get => this.onText;
            set {
                this.onText = value;
                this.notifyPropertyChanged(nameof(this.OnText));
            }
        }

        private string offText = "";
        public string OffText {
            get => this.offText;
            set {
                this.offText = value;
                this.notifyPropertyChanged(nameof(this.OffText));
            }
        }

        public CustomSMSItem(int ioId, bool onAvailable, bool offAvailable, string onLabel, string offLabel) {
            this.IOId = ioId;
            this.OnAvailable = onAvailable;
            this.OffAvailable = offAvailable;
            // The item counts as available when at least one of the on and off texts applies.
            this.Available = onAvailable | offAvailable;
            this.OnLabel = onLabel;
            this.OffLabel = offLabel;
            // These go through the setters and raise PropertyChanged, but no handler can be
            // subscribed yet inside the constructor.
            this.OnText = "";
            this.OffText = "";
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void notifyPropertyChanged(string name) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Only the ASCII letter and digit ranges count, so accented and other non-ASCII letters
        /// are rejected.
        /// </summary>
        private static bool isValidChar(char c) {
            if (c >= '0' && c <= '9') return true;
            if (c >= 'A' && c <= 'Z') return true;
            if (c >= 'a' && c <= 'z') return true;
            if (CustomSMSItem.validChars.Contains(c)) return true;
            return false;
        }

        /// <summary>
        /// An empty string passes because All is true on an empty sequence.
        /// </summary>
        public static bool IsValidText(string s) {
            return s.All(CustomSMSItem.isValidChar);
        }
    }
}
