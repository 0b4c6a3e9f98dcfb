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
		if (!string.IsNullOrEmpty(waitFor))
		{
			this.waitFor = ASCIIEncoding.ASCII.GetBytes(waitFor.ToCharArray());
		}
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool IncomingData(byte dataByte)
	{
		this.receivedData.Enqueue(dataByte);
		bool result;
		if (this.waitFor.Length < 2)
		{
			result = false;
		}
		else
		{
			if (this.waitFor[this.state] == dataByte)
			{
				this.state++;
				if (this.state == this.waitFor.Length)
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
				// On a mismatch, matching goes on from the longest pattern prefix that ends with the
				// current byte. For pattern "OK" and input "OOK", the second 'O' leaves state at 1
				// and 'K' completes the match; for "ABAC" and input "ABABAC", the second 'B' leaves
				// state at 2.
				int matched = this.state;
				this.state = 0;
				for (int start = 1; start <= matched && this.state == 0; start++)
				{
					bool matches = this.waitFor[matched - start] == dataByte;
					for (int k = 0; matches && k < matched - start; k++)
					{
						matches = this.waitFor[start + k] == this.waitFor[k];
					}
					if (matches)
					{
						this.state = matched - start + 1;
					}
				}
				result = false;
			}
		}
		return result;
	}

	public override ReadOperationResult getResult()
	{
		ReadOperationResult result;
		if (this.OK)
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
		return this.receivedData.ToArray();
	}

	private Queue<byte> receivedData;

	private byte[] waitFor;

	private int state;

	private bool OK;
}
