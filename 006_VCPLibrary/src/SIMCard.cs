using Common;
using Communication;
using FMConfiguration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VCPLibrary
{
	/// <summary>
	/// Drives the SIM unlock and PIN change over the command port. Dialogs and message boxes are
	/// marshalled onto the parent control, so the parent's UI thread must stay free while a
	/// background task runs these methods.
	/// </summary>
	public class SIMCard
	{
		public enum Status
		{
			Ready,
			PinRequest,		// SIMCard needs a PIN code to be unlocked
			PukRequest,		// SIMCard needs a PUK code to reset the PIN code
			Locked,			// SIMCard locked with external (custom) PIN code, could not unlock
			Error,			// unknown error - cannot communicate with SIMCard (maybe no SIM card
							// inserted)
			UnknownStatus,	// sim_lks command responds with status, we couldn't understand the status
			NotInserted,	// SIM card not inserted
		}

		public Status SIMStatus { get; private set; }	// SIM Status
		public bool Locked { get; private set; }		// True if SIM is locked to FM

		private SIMCommand command;
		private ICommunication port;
		private System.Resources.ResourceManager rm;

		// IMEI of FM, we need it to write the PIN logs
		private readonly string imei;

		/// <summary>
		/// Maps the integer from the sim_lks response to a status. Any other number throws
		/// KeyNotFoundException, which InvokeCommand catches and reports as failure, so GetStatus
		/// then returns Error.
		/// </summary>
		private static Dictionary<int, Status> statusFromInt = new Dictionary<int, Status>();

		/// <summary>
		/// Auto-reset handle shared by every command. Only one command may be in flight per
		/// instance, because a second call would reset it under the first.
		/// </summary>
		private EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
		private Control parent;

		public event EventHandler<EventArgText> UserFeedback;
		public event EventHandler Completed;

		static SIMCard()
		{
			statusFromInt.Add(0, Status.UnknownStatus);
			statusFromInt.Add(1, Status.Ready);
			statusFromInt.Add(2, Status.PinRequest);
			statusFromInt.Add(3, Status.PukRequest);
			statusFromInt.Add(4, Status.Locked);
			statusFromInt.Add(5, Status.NotInserted);
		}

		public SIMCard(ICommunication port, System.Resources.ResourceManager rm, string imei, Control parent)
		{
			this.port = port;
			this.command = new SIMCommand(port);
			this.rm = rm;
			this.imei = imei;
			this.parent = parent;
			// Stays Error until ServiceAsync completes and stores its result.
			SIMStatus = Status.Error;
		}

		private void ParentInvoke(Action action)
		{
			parent.Invoke(action);
		}

		private Status GetStatus()
		{
			Status res = Status.Error;
			InvokeCommand("CheckingSIMStatusPleaseWait", "CheckingSIMStatus", "sim_lks",
				null, astr => { int status = int.Parse(astr[0]);  res = statusFromInt[status]; return true; });
			return res;
		}

		private string GetId()
		{
			// Empty means the ICCID could not be read. Callers check for it before changing or
			// logging a PIN.
			string simId = "";
			InvokeCommand("ReadingICCIDPleaseWait", "ReadingICCID", "sim_id",
				null, astr => { simId = astr[0]; return true; });
			return simId;
		}

		private bool GetRetries(out int pinRetries, out int pukRetries)
		{
			// The outputs stay -1 when the command fails or times out.
			int _pinRetries = -1;
			int _pukRetries = -1;

			bool ret = InvokeCommand("ReadingRetriesPleaseWait", "ReadingRetries", "sim_cr",
				null, astr => { _pinRetries = int.Parse(astr[0]);  _pukRetries = int.Parse(astr[1]); return true; });

			pinRetries = _pinRetries;
			pukRetries = _pukRetries;

			return ret;
		}

		private bool EnterPIN(string pin)
		{
			return InvokeCommand("EnteringPINPleaseWait", "EnteringPIN", "sim_ep",
				pin, astr => { return true; });
		}

		private bool EnterPUK(string puk, string pin)
		{
			return InvokeCommand("EnteringPUKPleaseWait", "EnteringPUK", "sim_eu",
				puk + "," + pin, astr => { return true; });
		}

		private bool ChangePIN(string oldPIN, string newPIN)
		{
			return InvokeCommand("ChangingPINPleaseWait", "ChangingPIN", "sim_cp",
				oldPIN + "," + newPIN, astr => { return true; });
		}

		private bool EnablePINRequest(bool enable, string pin)
		{
			string strEnable = enable ? "1" : "0";
			string args = strEnable + "," + pin;

			return InvokeCommand("LockingSIMPleaseWait", "LockingSIM", "sim_cls",
				args, astr => { return astr[0] == strEnable; });
		}

		private bool GetPINRequestStatus(out bool status)
		{
			bool _status = false;

			// we always spoof the PIN for getting the status because we don't want this call to
			// fail because of a wrong PIN
			bool res = InvokeCommand("GetSIMLockStatusPleaseWait", "GetSIMLockStatus", "sim_cls",
				"2,0000", astr => { _status = astr[0] == "1"; return true; });

			status = _status;
			return res;
		}

		// Call this method to stop any sim card lock (lock to airtime) process
		public void Cancel()
		{
			command.Cancel();
			// Releases a blocked InvokeCommand wait at once. Without it, the caller would sit out
			// the full 120 second timeout.
			waitHandle.Set();
		}

		// this event is used to give user feedback in our GUI instead of this class presenting
		// the info with message boxes, the event is only activated by methods for which the
		// user doesn't have to press OK to continue our main thread
		private void SendUserFeedback(string messageName)
		{
			if (UserFeedback != null)
				UserFeedback(this, new EventArgText(messageName));
		}

		// Sends an AT command, waits for response and parses it. Required for SIM commands because
		// commands are invoked asynchronously to be able to be cancelled by a user interface.
		// @cmd: AT command to call (eg. sim_lks for "SIM lock status")
		// @args: Command arguments (only the arguments, the command name is stripped out)
		// @convert: Will be called once the AT command has returned with the response arguments,
		//			 this function should return false if operation has failed and true
		//			 if successful.
		// @convert won't be called if @cmd calling failed or timed out
		// @messageName: Text that will be sent to a user interface before waiting for the response from SIM
		private bool InvokeCommand(string messageName, string titleName, string cmd, string args,
			Func<string[], bool> convert)
		{
			bool ret = false;

			SendUserFeedback(messageName);

			// Clears any Set left over from an earlier Cancel or a late response, so this wait
			// only ends for this command.
			waitHandle.Reset();

			bool ok = command.InvokeAsync(cmd, args, (c, astr) =>
			{
				try
				{
					// A reply carrying another command name, or one that makes convert throw,
					// counts as failure instead of ending the task with an exception.
					ret = c == cmd && convert(astr);
				}
				catch
				{
					ret = false;
				}
				waitHandle.Set();
			});
			if (!ok)
				return false;

			// Waits up to 120 seconds (120 * 1000 ms). A timeout drops the reply handler, so a late
			// reply cannot end the next command's wait.
			if (!waitHandle.WaitOne(120 * 1000))
			{
				command.Cancel();
				return false;
			}

			return ret;
		}

		// Requests a PIN and sets status accordingly
		// status has to be PINLock or PUKLock when calling
		// returns whether further action is required or 0
		private bool RequestPIN(out Status status)
		{
			bool pinEntered = false;

			// try the PIN first (we must have saved or entered it as the "new pin" on a previous
			// run)
			PINConfigFile pinConfig = PINConfigFile.Load("simrent.ini");
			if (pinConfig != null)
			{
				// OldPIN from simrent.ini is tried first, so the technician is only asked when it
				// is rejected or no file exists.
				pinEntered = EnterPIN(pinConfig.OldPIN);
			}

			// if NewPIN not available or it failed, then request PIN from user
			if (!pinEntered)
			{
				int pinRetries, pukRetries;
				// The dialog shows the retries reported by sim_cr, so it only appears when they
				// could be read.
				if (GetRetries(out pinRetries, out pukRetries))
				{
					DialogResult dialogResult = DialogResult.Cancel;
					string pin = "";
					SendUserFeedback("EnterPIN");
					// Only the dialog runs on the parent's thread; the PIN is entered here, in the
					// background task, as RequestPUK enters the PUK.
					parent.Invoke(new Action(() =>
						{
							using (PinPukRequest dialog = new PinPukRequest(rm, PinPukRequest.Mode.PinRequest, pinRetries))
							{
								dialog.Text = rm.GetString("EnterPIN");
								dialogResult = dialog.ShowDialog();
								pin = dialog.PIN;
							}
						}
						));
					if (dialogResult == DialogResult.OK)
					{
						EnterPIN(pin);
						// Set on OK whatever the PIN result, so ServiceAsync loops and
						// re-reads the status.
						pinEntered = true;
					}
				}
			}
			status = GetStatus();
			return pinEntered;
		}

		// Requests a PUK and sets status accordingly
		// status has to be PUKLock for calling
		// returns whether further action is required or 0
		private bool RequestPUK(out Status status)
		{
			int pukRetries, pinRetries;
			bool retval = false;

			// Without an IMEI the PIN log cannot be written, so the PUK is never entered.
			if (imei != "")
			{
				if (GetRetries(out pinRetries, out pukRetries))
				{
					DialogResult dialogResult = DialogResult.Cancel;
					PINConfigFile pc = PINConfigFile.Load("simrent.ini");
					string puk = "", newPin = "";
					SendUserFeedback("EnterPUK");

					parent.Invoke(new Action(() =>
						{
							using (PinPukRequest dialog = new PinPukRequest(rm, PinPukRequest.Mode.PukRequest, pukRetries))
							{
								dialog.Text = rm.GetString("EnterPUK");
								if (pc != null)
									dialog.PIN = pc.NewPIN;
								dialogResult = dialog.ShowDialog();
								puk = dialog.PUK;
								newPin = dialog.PIN;
							}
						}));
					if (dialogResult == DialogResult.OK)
					{
						string simId = GetId();

						if (simId != "")
						{
							// The log is backed up before the PUK is sent, and the entry is
							// written only after the card accepts it.
							PINLog.Backup();
							if (EnterPUK(puk, newPin))
							{
								PINLog.Log(simId, imei, newPin);
							}

							// True even when EnterPUK fails, so the caller re-reads the status and
							// may prompt again.
							retval = true;
						}
					}
				}
			}
			else
			{
				ParentInvoke(new Action(() =>
					MessageBox.Show("IMEI is unknown. PIN will not be changed.",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
			}

			status = GetStatus();
			return retval;
		}

		public void ServiceAsync()
		{
			new SimpleBackgroundTask<Status>(() =>
			{
				bool justEnteredPINPUK = false;
				bool gotPUK = false;
				Status oldStatus, simStatus;
				simStatus = GetStatus();
				do	// sim status changed, can enter PIN now...
				{
					oldStatus = simStatus;
					switch (simStatus)
					{
						case Status.PinRequest:
							justEnteredPINPUK = RequestPIN(out simStatus);
							break;
						case Status.PukRequest:
							gotPUK = true;
							justEnteredPINPUK = RequestPUK(out simStatus);
							break;
					}
				} while (justEnteredPINPUK && (simStatus == Status.PinRequest || simStatus == Status.PukRequest));
				PINConfigFile pinConfig = PINConfigFile.Load("simrent.ini");
				// After a PUK reset the PIN was already chosen and logged, so the configured
				// change is skipped.
				if (pinConfig != null && !gotPUK)
				{
					if (simStatus == Status.Ready)
					{
						if (imei != "")
						{
							string simId = GetId();
							if (simId == "")
							{
								parent.Invoke(new Action(() =>
									MessageBox.Show("Could not read ICCID, unable to change PIN.",
									"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
								return simStatus;
							}

							bool PINReqEnabled;
							if (!GetPINRequestStatus(out PINReqEnabled))
							{
								parent.Invoke(new Action(() =>
									MessageBox.Show("Cannot get SIM lock status.",
									"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
								return GetStatus();
							}

							// Make sure we have pin requests enabled
							if (!PINReqEnabled && !EnablePINRequest(true, pinConfig.OldPIN))
							{	// error here might also be because there is no SIM...?
								parent.Invoke(new Action(() =>
									MessageBox.Show("Cannot lock SIM card.",
									"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
								return GetStatus();
							}

							string newPIN = pinConfig.NewPIN;
							// fine, the sim is on and requires pin, now set the new pin code

							PINLog.Backup();
							if (ChangePIN(pinConfig.OldPIN, newPIN))
							{
								PINLog.Log(simId, imei, newPIN);
							}
							else
							{
								parent.Invoke(new Action(() =>
									MessageBox.Show("Cannot change PIN.", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
								return GetStatus();
							}
						}
						else
						{
							parent.Invoke(new Action(() =>
								MessageBox.Show("IMEI is unknown. PIN will not be changed.", "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
						}
					}
					else
					{
						parent.Invoke(new Action(() =>
							MessageBox.Show("Could not unlock SIM card. PIN will not be changed.",
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
					}
				}

				return simStatus;
			},
				(SIMCard.Status res, Exception ex) =>
					{
						// An exception in the task becomes Error, and Completed is raised either
						// way.
						SIMStatus = ex != null ? Status.Error : res;
						if (Completed != null)
							Completed(this, new EventArgs());
					});
		}

		/// <summary>
		/// Lock the SIM to the Fleet Manager by writing config parameter 150 in a background task.
		/// </summary>
		/// <param name="gui">owner of a message box that may be displayed</param>
		/// <returns>true if the locking task was started</returns>
		public bool LockToFMAsync(Form gui)
		{
			Locked = false;
			PINConfigFile pinConfig = PINConfigFile.Load("simrent.ini");
			// Locking only happens when simrent.ini enables it. False means no task was started
			// and Completed will not fire.
			if (pinConfig == null || !pinConfig.Lock)
				return false;

			new SimpleBackgroundTask(
				() =>
				{
					SendUserFeedback("LockingSIMPleaseWait");
					ConfigHelper helper = new ConfigHelper(this.port, gui);
					var param = new RawParameterCollection();
					// Parameter 150 set to 1 binds the SIM to the unit.
					param[150] = new byte[] { 1 };
					helper.WriteConfig(param);
				},
				(ex) =>
				{
					if (ex != null)
						MessageBox.Show(gui, "Cannot lock SIM to FM.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
						Locked = true;
					if (Completed != null)
						Completed(this, new EventArgs());
				});
			return true;
		}
	}
}
