/*
 * A Windows Forms dialog shows the checksum and status of four SSL items on a connected device,
 * uploads certificate and key files to it, removes them, and holds two OCSP checkboxes. Status and
 * remove requests run on statusRequester. It sends a text command, repeats it while the reply
 * contains "fail_busy", and hands the reply to a callback on the UI thread. Uploads run on
 * fileUploader, which sends the file as framed, CRC-checked packets and then a write command
 * chosen by the target slot. Both workers share one modal ActionDialog, whose Cancel sends
 * ssl_cancel and whose IsCancelled flag suppresses error boxes and stops follow-up status
 * requests. After a successful upload or removal, the status is fetched again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Communication;
using System.Collections.Generic;
using System.Linq;
using FMConfiguration;

namespace VCPLibrary
{
	public class SSLSettings : Form
	{
        /// <summary>
        /// Completes when the first received byte is 6, keeps parsing while nothing has arrived,
        /// and reports an error for any other first byte; reset holds no state.
        /// </summary>
        private class ACKParser : Parser
        {
            protected override ParserResult onInputUpdate(List<byte> input)
            {
                if (!input.Any())
                    return ParserResult.Parsing;
                else if (input.First() == 6)
                    return ParserResult.Completed;
                else
                    return ParserResult.Error;
            }

            protected override void onReset()
            {
            }
        }

		// A stored setting is shown without the warnings that CheckedChanged gives the user.
		public bool Server1OCSP { get => cbOCSP1.Checked; set { cbOCSP1.CheckedChanged -= cbOCSP1_CheckedChanged; cbOCSP1.Checked = value; cbOCSP1.CheckedChanged += cbOCSP1_CheckedChanged; } }
		public bool Server2OCSP { get => cbOCSP2.Checked; set { cbOCSP2.CheckedChanged -= cbOCSP2_CheckedChanged; cbOCSP2.Checked = value; cbOCSP2.CheckedChanged += cbOCSP2_CheckedChanged; } }
		public ICommunication Communication { get; set; }
		/// <summary>
		/// Both flags come from the constructor and are set to true by the checkbox handlers when
		/// the user accepts the OCSP prompt.
		/// </summary>
		public bool IsOCSPparamIncludedInIDstring { get; set; }
		public bool IsDynamicIDstringEnabled { get; set; }

		/// <summary>
		/// Command is stored without a line ending; statusRequester_DoWork appends CR LF. HideBox
		/// decides whether the shared dialog is closed when the reply arrives.
		/// </summary>
		private class StatusRequestArgs
        {
            public readonly string Command;
            public readonly Action<StatusRequestResult> WhenDone;
            public readonly bool HideBox;
            
            public StatusRequestArgs(string command, Action<StatusRequestResult> whenDone = null, bool hideBox = true)
            {
                Command = command;
                WhenDone = whenDone;
                HideBox = hideBox;
            }
        }

        /// <summary>
        /// Here Command is not sent as text; fileUploader_DoWork only uses it to pick the final
        /// write command for the slot.
        /// </summary>
        private class FileUploadArgs : StatusRequestArgs
        {
            public readonly string FileName;

            public FileUploadArgs(string command, string fileName, Action<StatusRequestResult> whenDone = null)
                : base(command, whenDone)
            {
                FileName = fileName;
            }
        }
        
        /// <summary>
        /// Pairs the reply text with its request so the completion handler can read HideBox and run
        /// the request's callback.
        /// </summary>
        private class StatusRequestResult
        {
            public readonly string Result;
            private readonly StatusRequestArgs Args;
            public bool HideBox => Args.HideBox;
            
            public StatusRequestResult(string result, StatusRequestArgs args)
            {
                Result = result;
                Args = args;
            }

            /// <summary>
            /// A request made without a callback makes this a no-op.
            /// </summary>
            public void Done()
            {
                Args.WhenDone?.Invoke(this);
            }
        }
        
        /// <summary>
        /// One dialog is reused by every operation, so its Text and Message are set before each
        /// ShowDialog.
        /// </summary>
        private ActionDialog actionDialog = new ActionDialog(true);
        /// <summary>
        /// 5 × 60 × 1000 = 300000 ms, the limit for each single attempt of a status or remove
        /// command.
        /// </summary>
        private readonly int CommandTimeout = 5 * 60 * 1000;
        
		/// <summary>
		/// The designer gives the CRC labels "N/A"; they are blanked here, while the status labels
		/// keep "Unknown" until a reply arrives.
		/// </summary>
		public SSLSettings(bool IsOCSPparamIncludedInIDstringParam, bool IsDynamicIDstringEnabledParam)
		{
			IsOCSPparamIncludedInIDstring = IsOCSPparamIncludedInIDstringParam;
			IsDynamicIDstringEnabled = IsDynamicIDstringEnabledParam;
            actionDialog.Canceled += (sender, e) => OnCancel(sender, e);
            
			InitializeComponent();
			Icon = AppStyleS.AppIcon;
			
			label_CRC0.Text = "";
			label_CRC1.Text = "";
			label_CRCC.Text = "";
			label_CRCK.Text = "";
		}

		/// <summary>
		/// On the Eco5Light device type the OCSP checkboxes cannot be changed. Status is fetched
		/// only when a connection is set and open.
		/// </summary>
		private void SSLSettings_Load(object sender, EventArgs e)
		{
			cbOCSP1.Enabled = HardwareVersion.Current.DeviceType != HW.Eco5Light;
			cbOCSP2.Enabled = HardwareVersion.Current.DeviceType != HW.Eco5Light;

			if ((Communication != null) && Communication.isOpen)
				justLoadStatus();
		}

		/// <summary>
		/// Only the exact text "0" counts as empty; any other field, even a malformed one, reads as
		/// uploaded.
		/// </summary>
		private string getStatus(string crc)
        {
			return crc == "0" ? "Empty" : "Uploaded";
        }

		/// <summary>
		/// "0" gives a blank label; "1a2b" gives "0x1A2B".
		/// </summary>
		private string getCRC(string crc)
		{
			return (crc == "0") ? "" : ("0x" + (crc.ToUpper()));
		}

		/// <summary>
		/// Sends the cancel command with a 200 ms limit and swallows any failure, so error
		/// reporting goes on even when the link is down.
		/// </summary>
		void OnException()
        {
			try
            {
				Communication.executeCommand(ssl_cancelCommand, new ParserTextLine(), 200);
            }
			catch
            {
                //Exception may be thrown in case of connection/communication error
            }
        }

        const string ssl_cancelCommand = "ssl_cancel\r\n";

		/// <summary>
		/// Expects "ssl_chksm=" followed by four comma-separated fields. For "ssl_chksm=1a2b,
		/// 0,0,ff" the rows show 0x1A2B Uploaded, blank Empty, blank Empty and 0xFF Uploaded. A
		/// wrong prefix or field count falls into the catch.
		/// </summary>
		private void StatusRequestDone(StatusRequestResult r)
		{
			try
			{
				string result = r.Result;

				if (!result.StartsWith("ssl_chksm="))
					throw new ApplicationException("Invalid response");

				// The prefix is 10 characters long. Trim strips spaces and any line ending around
				// each field.
				string[] crcs = result.Substring(10).Split(',').Select(s => s.Trim()).ToArray();

				if (crcs.Length != 4)
					throw new ApplicationException("Invalid response");

				label_CRC0.Text = getCRC(crcs[0]);
				label_StatusC0.Text = getStatus(crcs[0]);

				label_CRC1.Text = getCRC(crcs[1]);
				label_StatusC1.Text = getStatus(crcs[1]);

				label_CRCC.Text = getCRC(crcs[2]);
				label_StatusCC.Text = getStatus(crcs[2]);

				label_CRCK.Text = getCRC(crcs[3]);
				label_StatusPK.Text = getStatus(crcs[3]);
			}
			catch (Exception ex)
			{
                // The error box appears only if the user did not cancel; the labels fall back to
                // Unknown either way.
                OnException();
                if (!actionDialog.IsCancelled)
                    messageBoxHelper.msgBoxShow(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
				setUnknownStatus();
			}
		}

        private void setUnknownStatus()
        {
			label_CRC0.Text = "";
			label_StatusC0.Text = "Unknown";

			label_CRC1.Text = "";
			label_StatusC1.Text = "Unknown";

			label_CRCC.Text = "";
			label_StatusCC.Text = "Unknown";

			label_CRCK.Text = "";
			label_StatusPK.Text = "Unknown";
        }
        
        /// <summary>
        /// Used as the follow-up after removal and upload. Once the user has cancelled, it closes
        /// the dialog instead of starting another request.
        /// </summary>
        private void loadStatus()
        {
            if (actionDialog.IsCancelled)
            {
                actionDialog.Hide();
                setUnknownStatus();
            }
            else
                RequestStatusAsync(new StatusRequestArgs("ssl_chksm", StatusRequestDone));
        }
        
        /// <summary>
        /// The request starts before ShowDialog because ShowDialog blocks. The request's default
        /// HideBox lets its completion close the dialog.
        /// </summary>
        private void justLoadStatus()
        {
            actionDialog.Text = "Refresh status";
            actionDialog.Message = "Requesting SSL status from FM, please wait.";
            loadStatus();
            actionDialog.ShowDialog(this);
		}

		private void button_LoadStatus_Click(object sender, EventArgs e)
		{
            justLoadStatus();
		}

		/// <summary>
		/// With HideBox false the dialog stays open after the ssl_remove reply. The callback
		/// ignores the reply and calls loadStatus, whose own completion closes the dialog.
		/// </summary>
		private void button_Remove_Click(object sender, EventArgs e)
		{
            actionDialog.Text = "Remove certificates";
            actionDialog.Message = "Removing certificates from FM, please wait.";
            RequestStatusAsync(new StatusRequestArgs("ssl_remove", r => loadStatus(), false));
            actionDialog.ShowDialog(this);
		}

        /// <summary>
        /// Returns null when the user cancels the file picker.
        /// </summary>
        private string loadFile(string filter)
        {
			openFileDialog.Filter = filter;

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                return openFileDialog.FileName;
            }
            else
                return null;
        }

        private string loadCertificate()
        {
            return loadFile("Certificate file (*.crt)|*.crt");
        }

        private string loadKey()
        {
            return loadFile("Private key file (*.key)|*.key");
        }

		/// <summary>
		/// If no file is chosen, uploadFileAsync returns false and the dialog is not shown. Each
		/// Load button differs only in its slot command.
		/// </summary>
		private void button_LoadSrv1_Click(object sender, EventArgs e)
		{
            actionDialog.Text = "Loading certificate";
            actionDialog.Message = "Certificate transfer in progress, please wait.";
            if (uploadFileAsync("ssl_ca0", loadCertificate()))
                actionDialog.ShowDialog(this);
		}

		private void button_LoadSrv2_Click(object sender, EventArgs e)
		{
            actionDialog.Text = "Loading certificate";
            actionDialog.Message = "Certificate transfer in progress, please wait.";
            if (uploadFileAsync("ssl_ca1", loadCertificate()))
                actionDialog.ShowDialog(this);
		}

		private void button_LoadClient_Click(object sender, EventArgs e)
		{
            actionDialog.Text = "Loading certificate";
            actionDialog.Message = "Certificate transfer in progress, please wait.";
            if (uploadFileAsync("ssl_cc", loadCertificate()))
                actionDialog.ShowDialog(this);
		}

		private void button_LoadKey_Click(object sender, EventArgs e)
		{
            actionDialog.Text = "Loading key";
            actionDialog.Message = "Private key transfer in progress, please wait.";
            if (uploadFileAsync("ssl_ck", loadKey()))
                actionDialog.ShowDialog(this);
		}

		private void button_Close_Click(object sender, EventArgs e)
		{
			Close();
		}

        /// <summary>
        /// BackgroundWorker.RunWorkerAsync throws InvalidOperationException if the worker is still
        /// busy.
        /// </summary>
        private void RequestStatusAsync(StatusRequestArgs args)
        {
            statusRequester.RunWorkerAsync(args);
        }

        /// <summary>
        /// Runs on the worker thread. Any exception, including the closed-port one, surfaces as
        /// e.Error in the completion handler. The loop has no attempt limit and repeats every 2 s
        /// while the reply contains fail_busy.
        /// </summary>
        private void statusRequester_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (StatusRequestArgs)e.Argument;
            while (true)
            {
                if (Communication == null)
                    throw new ApplicationException("Port is closed");

				var response = Communication.executeCommand(args.Command + "\r\n", new ParserTextLine(), CommandTimeout);
				var responseString = Encoding.ASCII.GetString(response);

                if (!responseString.Contains("fail_busy"))
                {
                    e.Result = new StatusRequestResult(responseString, args);
                    return;
                }
                else
                    System.Threading.Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The || short-circuit matters: reading e.Result when e.Error is
        /// set throws, so the result is only read when there is no error.
        /// </summary>
        private void statusRequester_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var error = e.Error;
            if (error != null || ((StatusRequestResult)e.Result).HideBox)
                actionDialog.Hide();
            if (error != null)
            {
                OnException();
                if (!actionDialog.IsCancelled)
                    messageBoxHelper.msgBoxShow(this, e.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
                setUnknownStatus();
            }
            else
                (e.Result as StatusRequestResult).Done();
        }

        /// <summary>
        /// Hands the upload to the background worker and returns true, or does nothing and returns
        /// false when no file name is given.
        /// </summary>
        private bool uploadFileAsync(string command, string fileName)
        {
            if (fileName != null)
            {
                fileUploader.RunWorkerAsync(new FileUploadArgs(command, fileName));
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// One step of a bit-reflected CRC-16 with polynomial 0x8408, taking the low bit first.
        /// From crc 0 and byte 0x01, the eight shifts give 0x1189. The value never exceeds 16 bits.
        /// </summary>
        private static int byteCrc(int crc, byte b)
        {
            const int polynomial = 0x8408;

            crc ^= b;

            for (int j = 0; j < 8; j++)
            {
                int lowBit = (crc & 1);
                crc >>= 1;
                if (lowBit != 0)
                    crc ^= polynomial;
            }
            return crc;
        }

        /// <summary>
        /// Starts at 0 with no final XOR; an empty input gives 0.
        /// </summary>
        private static int crc16(IEnumerable<byte> pucData)
        {
            return pucData.Aggregate(0, byteCrc);
        }

        /// <summary>
        /// Reads the whole file into memory and slices it into chunks of at most 512 bytes: 1300
        /// bytes give 512, 512 and 276. An empty file yields no chunks, so only the start and write
        /// commands are sent.
        /// </summary>
        private void fileUploader_DoWork(object sender, DoWorkEventArgs e)
		{
            const int maxFwChunkDataSize = 512;

            var args = e.Argument as FileUploadArgs;
            var data = File.ReadAllBytes(args.FileName);

            var dataChunks = new List<byte[]>();

            int remainingData = data.Length;
            int offset = 0;

            while(remainingData > 0)
            {
                int chunkSize = Math.Min(maxFwChunkDataSize, remainingData);
                byte[] chunk = new byte[chunkSize];
                Array.Copy(data, offset, chunk, 0, chunkSize);
                dataChunks.Add(chunk);
                remainingData -= chunkSize;
                offset += chunkSize;
            }

            var fwSendCommands = new List<byte[]>();

            int id = 1;
            var startPrefixBytes = Encoding.ASCII.GetBytes("|FU_PCK*");
            // 8 prefix bytes plus 8 framing bytes (length, id, CRC, CR LF) give 16 bytes of
            // overhead per packet.
            int fwCommandExtraSize = startPrefixBytes.Length + 8;

            foreach (var chunk in dataChunks)
            {
                int commandLength = fwCommandExtraSize + chunk.Length;
                int prefixLength = startPrefixBytes.Length;
                byte[] fwCommand = new byte[commandLength];
                startPrefixBytes.CopyTo(fwCommand, 0);

                // chunk+6 equals the count of bytes after the length field: 2 id, the data, 2 CRC
                // and CR LF. For a 276-byte chunk it is 282 = 0x011A, stored low byte first as
                // 0x1A, 0x01. The packet is 292 bytes, the CRC sits at offset 288, and CR LF at
                // 290 and 291.
                int lengthField = chunk.Length + 6;
                int crcPos = prefixLength + 4 + chunk.Length;

                fwCommand[prefixLength] = (byte)lengthField;
                fwCommand[prefixLength + 1] = (byte)(lengthField >> 8);

                fwCommand[prefixLength + 2] = (byte)id;
                fwCommand[prefixLength + 3] = (byte)(id >> 8);

                chunk.CopyTo(fwCommand, prefixLength + 4);

                // The CRC covers only the chunk data, not the prefix, length or id. It is stored
                // low byte first.
                ushort crc16x = (ushort)crc16(chunk);
                fwCommand[crcPos] = (byte)(crc16x);
                fwCommand[crcPos + 1] = (byte)(crc16x >> 8);

                fwCommand[crcPos + 2] = 0x0D;
                fwCommand[crcPos + 3] = 0x0A;

                fwSendCommands.Add(fwCommand);

                id++;
            }

            const string fileUploadStartCommand = "|FU_STRT*\r\n";

            string response;

            // The start command must precede the packets and has a 30 s limit.
            response = Encoding.ASCII.GetString(Communication.executeCommand(fileUploadStartCommand, new ParserFWSend(), 30000));

            int sentBytes = 0;
            id = 1;

            foreach (var cmd in fwSendCommands)
            {
                // Each packet waits up to 5 s. Bytes 7 and 8 of the reply are read as a
                // little-endian id that must equal the one just sent; a mismatch, or a reply
                // shorter than 9 bytes, aborts the upload with an exception.
                var result = Communication.executeCommand(cmd, new ParserFWSend(), 5000);

                int responseId = result[7] + (result[8] << 8);

                if (id != responseId)
                    throw new ApplicationException("Fwwriteerror");

                sentBytes += cmd.Length - fwCommandExtraSize;

                id++;
            }

			// The slot command picks the device write command. A command outside these four sends
			// none.
			var parserFWSendF = new ParserFWSend();
			switch (args.Command)
            {
                case "ssl_ca0":
					Communication.executeCommand("|FU_WRITE_S1*\r\n", parserFWSendF, 20000);
                    break;

                case "ssl_ca1":
					Communication.executeCommand("|FU_WRITE_S2*\r\n", parserFWSendF, 20000);
                    break;

                case "ssl_cc":
					Communication.executeCommand("|FU_WRITE_CC*\r\n", parserFWSendF, 20000);
					break;

                case "ssl_ck":
					Communication.executeCommand("|FU_WRITE_PK*\r\n", parserFWSendF, 20000);
					break;
            }
        }
        
        /// <summary>
        /// On success loadStatus refreshes the labels, and its request closes the dialog. On
        /// failure the dialog is closed here.
        /// </summary>
        private void fileUploader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException();
                if (!actionDialog.IsCancelled)
                    messageBoxHelper.msgBoxShow(this, e.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
                actionDialog.Hide();
                setUnknownStatus();
            }
            else
                loadStatus();
        }

        /// <summary>
        /// Sends the cancel bytes without waiting for a reply and ignores every exception,
        /// including one from a missing connection.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            try
            {
                Communication.sendCommand(Encoding.ASCII.GetBytes(ssl_cancelCommand));
            }
			catch
			{
			}
        }

		/// <summary>
		/// True only when the user answers Yes.
		/// </summary>
		private bool showMsgBoxQuestion()
		{
			return messageBoxHelper.msgBoxShow(this, "In order for OCSP validation to work properly, Dynamic ID string and OCSP status should be enabled.\r\n\r\nDo you want to enable these parameters?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
		}

		private bool showMsgBoxQuestionTemporary()
		{
			return messageBoxHelper.msgBoxShow(this, "OCSP verification functionality is for TESTING purposes only!\r\n\r\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
		}

		/// <summary>
		/// Checking first asks the testing warning; a refusal unchecks the box. The resulting
		/// CheckedChanged sees Checked false and does nothing. If either ID-string flag is off, it
		/// then asks to turn both on, and a refusal unchecks again.
		/// </summary>
		private void cbOCSP1_CheckedChanged(object sender, EventArgs e)
		{
			if (cbOCSP1.Checked && !showMsgBoxQuestionTemporary())
			{
				cbOCSP1.Checked = false;
				return;
			}

			if (cbOCSP1.Checked)
			{
				if ((!IsOCSPparamIncludedInIDstring) || (!IsDynamicIDstringEnabled))
				{
					if (showMsgBoxQuestion())
					{
						IsOCSPparamIncludedInIDstring = true;
						IsDynamicIDstringEnabled = true;
					}
					else
						cbOCSP1.Checked = false;
				}
			}
		}

		/// <summary>
		/// Same flow as cbOCSP1_CheckedChanged, applied to the second server's checkbox.
		/// </summary>
		private void cbOCSP2_CheckedChanged(object sender, EventArgs e)
		{
			if (cbOCSP2.Checked && !showMsgBoxQuestionTemporary())
			{
				cbOCSP2.Checked = false;
				return;
			}

			if (cbOCSP2.Checked)
			{
				if ((!IsOCSPparamIncludedInIDstring) || (!IsDynamicIDstringEnabled))
				{
					if (showMsgBoxQuestion())
					{
						IsOCSPparamIncludedInIDstring = true;
						IsDynamicIDstringEnabled = true;
					}
					else
						cbOCSP2.Checked = false;
				}
			}
		}

		private IContainer components = null;

		/// <summary>
		/// components is left null in this class, so only the base disposal runs unless it is
		/// assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The main grid has five columns: name, status, CRC, Load button and OCSP checkbox. Rows 1
		/// to 4 hold server 1 CA, server 2 CA, client certificate and private key; only the two
		/// server rows have an OCSP checkbox.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_LoadStatus = new Button();
			this.button_Remove = new Button();
			this.button_LoadSrv1 = new Button();
			this.button_LoadSrv2 = new Button();
			this.button_LoadKey = new Button();
			this.button_LoadClient = new Button();
			this.button_Close = new Button();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label_StatusC0 = new Label();
			this.label_StatusC1 = new Label();
			this.label_StatusCC = new Label();
			this.label_StatusPK = new Label();
			this.label_CRC0 = new Label();
			this.label_CRC1 = new Label();
			this.label_CRCC = new Label();
			this.label_CRCK = new Label();
			this.openFileDialog = new OpenFileDialog();
			this.fileUploader = new BackgroundWorker();
			this.statusRequester = new BackgroundWorker();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.tableLayoutPanel5 = new TableLayoutPanel();
			this.label1 = new Label();
			this.label2 = new Label();
			this.cbOCSP1 = new CheckBox();
			this.cbOCSP2 = new CheckBox();
			this.label7 = new Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_LoadStatus
			// 
			this.button_LoadStatus.AutoSize = true;
			this.button_LoadStatus.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.button_LoadStatus.Dock = DockStyle.Fill;
			this.button_LoadStatus.Location = new System.Drawing.Point(10, 10);
			this.button_LoadStatus.Margin = new Padding(10);
			this.button_LoadStatus.Name = "button_LoadStatus";
			this.button_LoadStatus.Size = new System.Drawing.Size(199, 23);
			this.button_LoadStatus.TabIndex = 0;
			this.button_LoadStatus.Text = "Refresh status";
			this.button_LoadStatus.UseVisualStyleBackColor = true;
			this.button_LoadStatus.Click += new EventHandler(this.button_LoadStatus_Click);
			// 
			// button_Remove
			// 
			this.button_Remove.AutoSize = true;
			this.button_Remove.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.button_Remove.Dock = DockStyle.Fill;
			this.button_Remove.Location = new System.Drawing.Point(229, 10);
			this.button_Remove.Margin = new Padding(10);
			this.button_Remove.Name = "button_Remove";
			this.button_Remove.Size = new System.Drawing.Size(199, 23);
			this.button_Remove.TabIndex = 1;
			this.button_Remove.Text = "Remove all certificates";
			this.button_Remove.UseVisualStyleBackColor = true;
			this.button_Remove.Click += new EventHandler(this.button_Remove_Click);
			// 
			// button_LoadSrv1
			// 
			this.button_LoadSrv1.Anchor = AnchorStyles.None;
			this.button_LoadSrv1.AutoSize = true;
			this.button_LoadSrv1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.button_LoadSrv1.Location = new System.Drawing.Point(352, 16);
			this.button_LoadSrv1.Name = "button_LoadSrv1";
			this.button_LoadSrv1.Size = new System.Drawing.Size(41, 23);
			this.button_LoadSrv1.TabIndex = 3;
			this.button_LoadSrv1.Text = "Load";
			this.button_LoadSrv1.UseVisualStyleBackColor = true;
			this.button_LoadSrv1.Click += new EventHandler(this.button_LoadSrv1_Click);
			// 
			// button_LoadSrv2
			// 
			this.button_LoadSrv2.Anchor = AnchorStyles.None;
			this.button_LoadSrv2.AutoSize = true;
			this.button_LoadSrv2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.button_LoadSrv2.Location = new System.Drawing.Point(352, 45);
			this.button_LoadSrv2.Name = "button_LoadSrv2";
			this.button_LoadSrv2.Size = new System.Drawing.Size(41, 23);
			this.button_LoadSrv2.TabIndex = 5;
			this.button_LoadSrv2.Text = "Load";
			this.button_LoadSrv2.UseVisualStyleBackColor = true;
			this.button_LoadSrv2.Click += new EventHandler(this.button_LoadSrv2_Click);
			// 
			// button_LoadKey
			// 
			this.button_LoadKey.Anchor = AnchorStyles.None;
			this.button_LoadKey.AutoSize = true;
			this.button_LoadKey.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.button_LoadKey.Location = new System.Drawing.Point(352, 103);
			this.button_LoadKey.Name = "button_LoadKey";
			this.button_LoadKey.Size = new System.Drawing.Size(41, 23);
			this.button_LoadKey.TabIndex = 10;
			this.button_LoadKey.Text = "Load";
			this.button_LoadKey.UseVisualStyleBackColor = true;
			this.button_LoadKey.Click += new EventHandler(this.button_LoadKey_Click);
			// 
			// button_LoadClient
			// 
			this.button_LoadClient.Anchor = AnchorStyles.None;
			this.button_LoadClient.AutoSize = true;
			this.button_LoadClient.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.button_LoadClient.Location = new System.Drawing.Point(352, 74);
			this.button_LoadClient.Name = "button_LoadClient";
			this.button_LoadClient.Size = new System.Drawing.Size(41, 23);
			this.button_LoadClient.TabIndex = 8;
			this.button_LoadClient.Text = "Load";
			this.button_LoadClient.UseVisualStyleBackColor = true;
			this.button_LoadClient.Click += new EventHandler(this.button_LoadClient_Click);
			// 
			// button_Close
			// 
			this.button_Close.Anchor = AnchorStyles.None;
			this.button_Close.Location = new System.Drawing.Point(204, 224);
			this.button_Close.Margin = new Padding(3, 20, 3, 20);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(75, 23);
			this.button_Close.TabIndex = 11;
			this.button_Close.Text = "Close";
			this.button_Close.UseVisualStyleBackColor = true;
			this.button_Close.Click += new EventHandler(this.button_Close_Click);
			// 
			// label3
			// 
			this.label3.Anchor = AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 21);
			this.label3.Margin = new Padding(3, 0, 20, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Server 1 CA";
			// 
			// label4
			// 
			this.label4.Anchor = AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 50);
			this.label4.Margin = new Padding(3, 0, 20, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Server 2 CA";
			// 
			// label5
			// 
			this.label5.Anchor = AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 79);
			this.label5.Margin = new Padding(3, 0, 20, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Client certificate";
			// 
			// label6
			// 
			this.label6.Anchor = AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 108);
			this.label6.Margin = new Padding(3, 0, 20, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "Private key";
			// 
			// label_StatusC0
			// 
			this.label_StatusC0.Anchor = AnchorStyles.Left;
			this.label_StatusC0.AutoSize = true;
			this.label_StatusC0.Location = new System.Drawing.Point(108, 21);
			this.label_StatusC0.Margin = new Padding(3);
			this.label_StatusC0.Name = "label_StatusC0";
			this.label_StatusC0.Size = new System.Drawing.Size(53, 13);
			this.label_StatusC0.TabIndex = 6;
			this.label_StatusC0.Text = "Unknown";
			// 
			// label_StatusC1
			// 
			this.label_StatusC1.Anchor = AnchorStyles.Left;
			this.label_StatusC1.AutoSize = true;
			this.label_StatusC1.Location = new System.Drawing.Point(108, 50);
			this.label_StatusC1.Margin = new Padding(3);
			this.label_StatusC1.Name = "label_StatusC1";
			this.label_StatusC1.Size = new System.Drawing.Size(53, 13);
			this.label_StatusC1.TabIndex = 7;
			this.label_StatusC1.Text = "Unknown";
			// 
			// label_StatusCC
			// 
			this.label_StatusCC.Anchor = AnchorStyles.Left;
			this.label_StatusCC.AutoSize = true;
			this.label_StatusCC.Location = new System.Drawing.Point(108, 79);
			this.label_StatusCC.Margin = new Padding(3);
			this.label_StatusCC.Name = "label_StatusCC";
			this.label_StatusCC.Size = new System.Drawing.Size(53, 13);
			this.label_StatusCC.TabIndex = 8;
			this.label_StatusCC.Text = "Unknown";
			// 
			// label_StatusPK
			// 
			this.label_StatusPK.Anchor = AnchorStyles.Left;
			this.label_StatusPK.AutoSize = true;
			this.label_StatusPK.Location = new System.Drawing.Point(108, 108);
			this.label_StatusPK.Margin = new Padding(3);
			this.label_StatusPK.Name = "label_StatusPK";
			this.label_StatusPK.Size = new System.Drawing.Size(53, 13);
			this.label_StatusPK.TabIndex = 9;
			this.label_StatusPK.Text = "Unknown";
			// 
			// label_CRC0
			// 
			this.label_CRC0.Anchor = AnchorStyles.Left;
			this.label_CRC0.AutoSize = true;
			this.label_CRC0.Location = new System.Drawing.Point(167, 21);
			this.label_CRC0.Name = "label_CRC0";
			this.label_CRC0.Size = new System.Drawing.Size(27, 13);
			this.label_CRC0.TabIndex = 10;
			this.label_CRC0.Text = "N/A";
			// 
			// label_CRC1
			// 
			this.label_CRC1.Anchor = AnchorStyles.Left;
			this.label_CRC1.AutoSize = true;
			this.label_CRC1.Location = new System.Drawing.Point(167, 50);
			this.label_CRC1.Name = "label_CRC1";
			this.label_CRC1.Size = new System.Drawing.Size(27, 13);
			this.label_CRC1.TabIndex = 11;
			this.label_CRC1.Text = "N/A";
			// 
			// label_CRCC
			// 
			this.label_CRCC.Anchor = AnchorStyles.Left;
			this.label_CRCC.AutoSize = true;
			this.label_CRCC.Location = new System.Drawing.Point(167, 79);
			this.label_CRCC.Name = "label_CRCC";
			this.label_CRCC.Size = new System.Drawing.Size(27, 13);
			this.label_CRCC.TabIndex = 12;
			this.label_CRCC.Text = "N/A";
			// 
			// label_CRCK
			// 
			this.label_CRCK.Anchor = AnchorStyles.Left;
			this.label_CRCK.AutoSize = true;
			this.label_CRCK.Location = new System.Drawing.Point(167, 108);
			this.label_CRCK.Name = "label_CRCK";
			this.label_CRCK.Size = new System.Drawing.Size(27, 13);
			this.label_CRCK.TabIndex = 13;
			this.label_CRCK.Text = "N/A";
			// 
			// fileUploader
			// 
			this.fileUploader.DoWork += new DoWorkEventHandler(this.fileUploader_DoWork);
			this.fileUploader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.fileUploader_RunWorkerCompleted);
			// 
			// statusRequester
			// 
			this.statusRequester.DoWork += new DoWorkEventHandler(this.statusRequester_DoWork);
			this.statusRequester.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.statusRequester_RunWorkerCompleted);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.button_Close, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new Padding(20);
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(484, 258);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.AutoSize = true;
			this.tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel4.Controls.Add(this.button_LoadStatus, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.button_Remove, 1, 0);
			this.tableLayoutPanel4.Dock = DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(23, 158);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel4.Size = new System.Drawing.Size(438, 43);
			this.tableLayoutPanel4.TabIndex = 12;
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.AutoSize = true;
			this.tableLayoutPanel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel5.ColumnCount = 5;
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel5.Controls.Add(this.button_LoadKey, 3, 4);
			this.tableLayoutPanel5.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.button_LoadClient, 3, 3);
			this.tableLayoutPanel5.Controls.Add(this.button_LoadSrv2, 3, 2);
			this.tableLayoutPanel5.Controls.Add(this.button_LoadSrv1, 3, 1);
			this.tableLayoutPanel5.Controls.Add(this.label4, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.label_CRCK, 2, 4);
			this.tableLayoutPanel5.Controls.Add(this.label_CRCC, 2, 3);
			this.tableLayoutPanel5.Controls.Add(this.label_CRC1, 2, 2);
			this.tableLayoutPanel5.Controls.Add(this.label_CRC0, 2, 1);
			this.tableLayoutPanel5.Controls.Add(this.label_StatusPK, 1, 4);
			this.tableLayoutPanel5.Controls.Add(this.label_StatusCC, 1, 3);
			this.tableLayoutPanel5.Controls.Add(this.label_StatusC1, 1, 2);
			this.tableLayoutPanel5.Controls.Add(this.label_StatusC0, 1, 1);
			this.tableLayoutPanel5.Controls.Add(this.label6, 0, 4);
			this.tableLayoutPanel5.Controls.Add(this.label5, 0, 3);
			this.tableLayoutPanel5.Controls.Add(this.label1, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.label2, 2, 0);
			this.tableLayoutPanel5.Controls.Add(this.cbOCSP1, 4, 1);
			this.tableLayoutPanel5.Controls.Add(this.cbOCSP2, 4, 2);
			this.tableLayoutPanel5.Controls.Add(this.label7, 4, 0);
			this.tableLayoutPanel5.Dock = DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(23, 23);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 5;
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel5.Size = new System.Drawing.Size(438, 129);
			this.tableLayoutPanel5.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(108, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = "Status";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(167, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "CRC";
			// 
			// cbOCSP1
			// 
			this.cbOCSP1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
			this.cbOCSP1.AutoSize = true;
			this.cbOCSP1.Location = new System.Drawing.Point(409, 16);
			this.cbOCSP1.Name = "cbOCSP1";
			this.cbOCSP1.Size = new System.Drawing.Size(15, 23);
			this.cbOCSP1.TabIndex = 16;
			this.cbOCSP1.UseVisualStyleBackColor = true;
			this.cbOCSP1.CheckedChanged += new EventHandler(this.cbOCSP1_CheckedChanged);
			// 
			// cbOCSP2
			// 
			this.cbOCSP2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
			this.cbOCSP2.AutoSize = true;
			this.cbOCSP2.Location = new System.Drawing.Point(409, 45);
			this.cbOCSP2.Name = "cbOCSP2";
			this.cbOCSP2.Size = new System.Drawing.Size(15, 23);
			this.cbOCSP2.TabIndex = 17;
			this.cbOCSP2.UseVisualStyleBackColor = true;
			this.cbOCSP2.CheckedChanged += new EventHandler(this.cbOCSP2_CheckedChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(399, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(36, 13);
			this.label7.TabIndex = 18;
			this.label7.Text = "OCSP";
			// 
			// SSLSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(484, 258);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SSLSettings";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "SSL Settings";
			this.Load += new EventHandler(this.SSLSettings_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Button button_LoadStatus;
		private Button button_Remove;
		private Button button_LoadSrv1;
		private Button button_LoadSrv2;
		private Button button_LoadKey;
		private Button button_LoadClient;
		private Button button_Close;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label_StatusC0;
		private Label label_StatusC1;
		private Label label_StatusCC;
		private Label label_StatusPK;
		private Label label_CRC0;
		private Label label_CRC1;
		private Label label_CRCC;
		private Label label_CRCK;
		private OpenFileDialog openFileDialog;
		/// <summary>
		/// Two separate workers. A finished upload starts statusRequester from fileUploader's
		/// completion handler, so the two never run the same request.
		/// </summary>
		private BackgroundWorker fileUploader;
		private BackgroundWorker statusRequester;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel4;
		private TableLayoutPanel tableLayoutPanel5;
		private Label label1;
		private Label label2;
		private CheckBox cbOCSP1;
		private CheckBox cbOCSP2;
		private Label label7;
	}
}
