using System.Collections.Generic;
using System.Text;

internal class ParserWaitForBytes : Parser
{
	/// <summary>
	/// Matches waitFor as a contiguous byte run anywhere in the stream. A pattern shorter than 2
	/// bytes is never reported complete.
	/// </summary>
	public ParserWaitForBytes(string waitFor)
	{
		this.receivedData = new Queue<byte>(10240);
		this.state = 0;
		this.OK = false;
		bool flag = !string.IsNullOrEmpty(waitFor);
		if (flag)
		{
			this.waitFor = ASCIIEncoding.ASCII.GetBytes(waitFor.ToCharArray());
		}
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool IncomingData(byte dataByte)
	{
		this.receivedData.Enqueue(dataByte);
		bool flag = this.waitFor.Length < 2;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			bool flag2 = this.waitFor[this.state] == dataByte;
			if (flag2)
			{
				this.state++;
				bool flag3 = this.state == this.waitFor.Length;
				if (flag3)
				{
					this.OK = true;
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				// On a mismatch, matching restarts and the current byte is retried as the first
				// pattern byte. For pattern "OK" and input "OOK", the second 'O' leaves state at 1
				// and 'K' completes the match.
				this.state = 0;
				bool flag4 = this.waitFor[this.state] == dataByte;
				if (flag4)
				{
					this.state++;
				}
				result = false;
			}
		}
		return result;
	}

	public override ReadOperationResult getResult()
	{
		bool ok = this.OK;
		ReadOperationResult result;
		if (ok)
		{
			result = new ReadOperationResult(ReadOperationResult.Result.SUCCESS);
		}
		else
		{
			result = new ReadOperationResult(ReadOperationResult.Result.TIMEOUT);
		}
		return result;
	}

	public override byte[] GetReceivedData()
	{
		byte[] result = this.receivedData.ToArray();
		return result;
	}

	private Queue<byte> receivedData;

	private byte[] waitFor;

	private int state;

	private bool OK;
}
