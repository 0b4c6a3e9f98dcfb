/*
 * Parses a reply that starts with "@cfg#" followed by a 16-bit little-endian length in bytes 5 and
 * 6, completing once that length plus 5 bytes are buffered.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal class ParserGetConfig : Parser
{
	public ParserGetConfig()
	{
		this.Data = new Queue<byte>(10240);
		this.result = new ReadOperationResult(ReadOperationResult.Result.ERROR_Result);
		this.length = 0;
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool IncomingData(byte dataByte)
	{
		this.Data.Enqueue(dataByte);
		bool result;
		// Reaching Module1.dx buffered bytes ends parsing as an error, whatever the content.
		if (this.Data.Count >= Module1.dx)
		{
			this.result = new ReadOperationResult(ReadOperationResult.Result.ERROR_Result);
			result = true;
		}
		else
		{
			if (this.length == 0 && this.Data.Count >= Module1.dy)
			{
				byte[] array = this.Data.ToArray();
				string @string = ASCIIEncoding.ASCII.GetString(array);
				if (!@string.StartsWith("@cfg#"))
				{
					this.result = new ReadOperationResult(ReadOperationResult.Result.ERROR_Result);
					return true;
				}
				// Low byte first: array[5]=0x10 and array[6]=0x01 give 272, so the reply completes
				// at 277 buffered bytes.
				this.length = ((int)array[6] << 8) + (int)array[5];
				// A zero length completes only if the buffer ends in CR LF; otherwise length stays
				// 0 and this header check repeats on every later byte.
				if (this.length == 0 && @string.EndsWith("\r\n"))
				{
					this.result = new ReadOperationResult(ReadOperationResult.Result.SUCCESS);
					return true;
				}
			}
			if (this.length != 0 && this.Data.Count >= this.length + 5)
			{
				this.result = new ReadOperationResult(ReadOperationResult.Result.SUCCESS);
				result = true;
			}
			else
			{
				result = false;
			}
		}
		return result;
	}

	public override ReadOperationResult getResult()
	{
		return this.result;
	}

	public override byte[] GetReceivedData()
	{
		return this.Data.ToArray();
	}

	private Queue<byte> Data;

	private ReadOperationResult result;

	private int length;
}
