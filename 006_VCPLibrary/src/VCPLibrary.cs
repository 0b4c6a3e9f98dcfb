/*
 * Holds a Punycode encoder and decoder that work on UTF-16 chars, and a small dialog that writes a
 * new virtual odometer value to a device over a serial port. ToASCII copies the basic characters,
 * adds a hyphen, then emits each remaining code point in rising order as a variable-length base-36
 * number of insertion deltas; ToUnicode reverses this by inserting decoded code points into the
 * basic part. The dialog opens the port only when SET is pressed, sends one command line, waits,
 * reads one reply line and closes again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Management;
using System.Text;
using System.IO.Ports;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;

using FMConfiguration;
using Communication;
using Common;

namespace VCPLibrary {
	public static class Punycode {
		/// <summary>
		/// These are the standard Punycode parameters: base 36, tmin 1, tmax 26, skew 38, damp 700,
		/// initial bias 72 and initial n 128.
		/// </summary>
		private static readonly uint cBase = 36;
		private static readonly uint cTMin = 1;
		private static readonly uint cTMax = 26;
		private static readonly uint cSkew = 38;
		private static readonly uint cDamp = 700;
		private static readonly uint cInitialBias = 72;
		private static readonly uint cInitialN = 128;

		/// <summary>
		/// Bias adaptation: delta 1000 on the first call with one point gives 1000/700 = 1, plus
		/// 1/1 = 2, below the 455 loop limit, so the result is (36*2)/(2+38) = 1.
		/// </summary>
		private static uint adapt(uint delta, uint numpoints, bool firsttime) {
			delta = firsttime ? (delta / cDamp) : (delta / 2);
			delta += (delta / numpoints);
			uint k = 0;
			while(delta > ((cBase - cTMin) * cTMax) / 2) {
				delta /= (cBase - cTMin);
				k += cBase;
			}
			return k + (((cBase - cTMin + 1) * delta) / (delta + cSkew));
		}
		private static string[] splitInput(string input) {
			// Any char of 128 or above throws, since encoded input is pure ASCII.
			if(!input.All(c => c < cInitialN)) { throw new InvalidInputException(); }
			// Everything before the last hyphen is the basic part; with no hyphen the whole input
			// is the encoded part.
			int i = input.LastIndexOf('-');
			if(i < 0) { return new string[] { "", input }; }
			return new string[] { input.Substring(0, i), input.Substring(i + 1) };
		}
		public static string ToUnicode(string input) {
			uint n = cInitialN, i = 0, bias = cInitialBias;
			string[] data = splitInput(input);
			StringBuilder output = new StringBuilder(data[0]);
			StringReader extended = new StringReader(data[1]);
			while(extended.Peek() >= 0) {
				uint oldi = i, w = 1;
				uint k; for(k = cBase;; k += cBase) {
					int ch = extended.Read();
					if(ch < 0) { throw new InvalidInputException(); }
					uint digit = charToDigit((char)ch);
					i += digit * w;
					// The digit threshold is bias-relative and clamped to 1..26; a digit below it
					// ends the number.
					uint t = (k <= bias) ? cTMin : (k >= bias + cTMax) ? cTMax : (k - bias);
					if(digit < t) { break; }
					w *= (cBase - t);
				}
				// One more than the current length, since a char may also be inserted at the end.
				uint outlen = (uint)(output.Length + 1);
				bias = adapt(i - oldi, outlen, oldi == 0);
				// The running index encodes both code point and position: i 5 with outlen 3 raises
				// n by 1 and inserts at 2.
				n += i / outlen; i %= outlen;
				// A decoded code point below 128 would be a basic character, which never appears
				// in the encoded part, so it is rejected; so is one past 0xFFFF, which one char
				// cannot hold (positions here count chars, as ToASCII does).
				if(n < cInitialN || n > 0xFFFF) { throw new InvalidInputException(); }
				output.Insert((int)i, (char)n);
				// The next delta counts from just after the inserted char.
				i++;
			}
			return output.ToString();
		}
		public static string ToASCII(string s) {
			// Lower-casing first means upper-case basic letters come out lower-case.
			string input = s.ToLower();
			StringBuilder output = new StringBuilder(63);
			uint n = cInitialN, delta = 0, bias = cInitialBias;
			IEnumerable<char> basic;
			uint h,b;
			basic = input.Where(c => c < cInitialN);
			h = b = (uint)basic.Count();
			foreach(char ch in basic) { output.Append(ch); }
			// The hyphen separator is written only when there is a basic part.
			if(output.Length > 0) { output.Append('-'); }
			while(h < input.Length) {
				// m is the smallest code point not yet encoded; with h 3, n 128 and m 228 the next
				// line adds 100 * 4 = 400 to delta.
				uint m = input.Where(c => c >= n).Min();
				delta += (m - n) * (h + 1);
				n = m;
				foreach(char ch in input) {
					if(ch < n) { delta++; }
					if(ch == n) {
						uint q = delta;
						for(uint k = cBase;; k += cBase) {
							uint t = (k <= bias) ? cTMin : (k >= bias + cTMax) ? cTMax : (k - bias);
							if(q < t) { break; }
							output.Append(digitToChar(t + ((q - t) % (cBase - t))));
							q = (q - t) / (cBase - t);
						}
						output.Append(digitToChar(q));
						bias = adapt(delta, h + 1, (h == b));
						delta = 0; h++;
					}
				}
				n++; delta++;
			}
			return output.ToString();
		}
		private static uint charToDigit(char c) {
			if(c < '0') { throw new InvalidInputException(); }
			// Digits 0-9 map to 26-35 and letters of either case to 0-25; digitToChar writes
			// letters lower-case.
			if(c <= '9') { return (uint)(26 + (c - '0')); }
			if(c < 'A') { throw new InvalidInputException(); }
			if(c <= 'Z') { return (uint)(c - 'A'); }
			if(c < 'a') { throw new InvalidInputException(); }
			if(c <= 'z') { return (uint)(c - 'a'); }
			throw new InvalidInputException();
		}
		private static char digitToChar(uint digit) {
			if(digit < 26) { return (char)(digit + 'a'); }
			if(digit < cBase) { return (char)(digit - 26 + '0'); }
			throw new InvalidInputException();
		}
		private static string concatChars(IEnumerable<char> cs) {
			StringBuilder sb = new StringBuilder();
			foreach(char c in cs) { sb.Append(c); }
			return sb.ToString();
		}
	}


	// secondary form
	public class fSetVirtualOdometer : System.Windows.Forms.Form
	{
		private System.IO.Ports.SerialPort serialPort;
		private string portNameLocal = "";
		
		
		public fSetVirtualOdometer(string portName)
		{
			portNameLocal = portName;
			InitializeComponent();
            this.Icon = AppStyleS.AppIcon;
		}
		
		void bSET_Click(object sender, System.EventArgs e)
		{
            // Disabled and repainted so the form shows as busy while the UI thread blocks on the
            // port.
            this.Enabled = false;
            this.Refresh();

            if (!OpenPort())
            {
                messageBoxHelper.msgBoxShow( this , "Port open failed!"   ,"Error!" , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                // Mono ends ShowDialog on Close only when the form is enabled again.
                Enabled = true;
                Close();
                return;
            }
			// For value 12345 this sends "?odometer:12345\r\n" and expects a reply line starting
			// "[ODOM]->New odometer=12345m".
			serialPort.Write("?odometer:"+this.nudOdoValue.Value.ToString()+"\r\n");

            // wait some sec, read resp
            System.Threading.Thread.Sleep(2000);
            try
            {
                // ReadLine waits up to the 10 s ReadTimeout; a timeout throws and is reported as
                // failure below.
                string reply = serialPort.ReadLine();

                string expected = "[ODOM]->New odometer=" + this.nudOdoValue.Value.ToString() + "m";

                if (!reply.StartsWith(expected)) messageBoxHelper.msgBoxShow( this , "Odometer set FAILED!"   ,"Error!" , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                else messageBoxHelper.msgBoxShow( this , "Odometer set OK!"   ,"Info" , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ClosePort();
                Enabled = true;
                Close();
            }
            catch (Exception)
            {

                messageBoxHelper.msgBoxShow( this , "Odometer set FAILED!"   ,"Error!" , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                ClosePort();
                Enabled = true;
                Close();
            }
		}

        /// <summary>
        /// Opens port
        /// </summary>
        public bool OpenPort()
        {
            serialPort = new System.IO.Ports.SerialPort();
            try
            {
                serialPort.PortName = portNameLocal;
                serialPort.BaudRate = 115200;
                serialPort.Handshake = Handshake.None;
                serialPort.ReadTimeout = 10000;
                serialPort.WriteTimeout = 2000;
                serialPort.DataBits = 8;
                serialPort.Parity = Parity.None;
                serialPort.StopBits = StopBits.One;

                serialPort.Open();
                // Stale bytes are discarded so the next ReadLine sees only the reply.
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
                return true;
            }
            catch
            {
                // Any failure, such as a missing or busy port, reports false; the port object
                // stays unopened.
                return false;
            }

        }
		
        /// <summary>
        /// Close port
        /// </summary>
        public void ClosePort() 
		{
		    // This runs again from FormClosing after each explicit close, and before OpenPort
		    // serialPort is null; the exceptions from a closed, disposed or null port are caught
		    // here and ignored.
		    using(serialPort)
	        {
	            try
	            {
	                serialPort.DiscardInBuffer();
	                serialPort.Close();
	            }
	            catch (Exception)
	            {
	            }
	        }
            
		}
		
		void bCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		
		void fSetVirtualOdometer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ClosePort();
		}
		

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
  
		#region Windows Form Designer generated code
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudOdoValue;
		private System.Windows.Forms.Button bSET;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Label label2;
		
		/// <summary>
		/// The Maximum built from {-1,0,0,0} is 4294967295, the largest 32-bit unsigned value.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.nudOdoValue = new System.Windows.Forms.NumericUpDown();
			this.bSET = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudOdoValue)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(140, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "New Virtual odometer value:";
			// 
			// nudOdoValue
			// 
			this.nudOdoValue.Location = new System.Drawing.Point(15, 34);
			this.nudOdoValue.Maximum = new decimal(new int[] {
									-1,
									0,
									0,
									0});
			this.nudOdoValue.Name = "nudOdoValue";
			this.nudOdoValue.Size = new System.Drawing.Size(136, 20);
			this.nudOdoValue.TabIndex = 1;
			// 
			// bSET
			// 
			this.bSET.Location = new System.Drawing.Point(14, 68);
			this.bSET.Name = "bSET";
			this.bSET.Size = new System.Drawing.Size(77, 22);
			this.bSET.TabIndex = 2;
			this.bSET.Text = "SET";
			this.bSET.UseVisualStyleBackColor = true;
			this.bSET.Click += new System.EventHandler(this.bSET_Click);
			// 
			// bCancel
			// 
			this.bCancel.Location = new System.Drawing.Point(97, 68);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 3;
			this.bCancel.Text = "Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(157, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(15, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "m";
			// 
			// fSetVirtualOdometer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(190, 104);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bSET);
			this.Controls.Add(this.nudOdoValue);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fSetVirtualOdometer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Virtual Odometer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fSetVirtualOdometer_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.nudOdoValue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
