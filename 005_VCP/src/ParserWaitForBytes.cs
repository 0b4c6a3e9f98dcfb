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
				// On a mismatch, matching goes on from the longest pattern prefix that ends with the
				// current byte. For pattern "OK" and input "OOK", the second 'O' leaves state at 1
				// and 'K' completes the match; for "ABAC" and input "ABABAC", the second 'B' leaves
				// state at 2.
				int matched = this.state;
				this.state = 0;
				for (int start = 1; start <= matched && this.state == 0; start++)
				{
					bool flag4 = this.waitFor[matched - start] == dataByte;
					for (int k = 0; flag4 && k < matched - start; k++)
					{
						flag4 = this.waitFor[start + k] == this.waitFor[k];
					}
					if (flag4)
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
