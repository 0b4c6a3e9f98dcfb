/*
 * Buffers a version reply and marks it recognised once at least 75 bytes are held and their ASCII
 * text contains "VERSIONS:".
 */
using System;
using System.Collections.Generic;
using System.Text;

internal class ParserGetVersion : Parser
{
	public ParserGetVersion()
	{
		this.OK = false;
		this.receivedData = new Queue<byte>(10240);
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool IncomingData(byte dataByte)
	{
		this.receivedData.Enqueue(dataByte);
		bool result;
		if (this.receivedData.Count < 75)
		{
			result = false;
		}
		else
		{
			string @string = ASCIIEncoding.ASCII.GetString(this.receivedData.ToArray());
			if (@string.Contains("VERSIONS:"))
			{
				this.OK = true;
			}
			// Completion is never reported here, even after a match.
			result = false;
		}
		return result;
	}

	public override ReadOperationResult getResult()
	{
		ReadOperationResult result;
		if (this.OK)
		{
			// A recognised reply maps to TIMEOUT and an unrecognised one to ERROR_Result; SUCCESS
			// is never returned.
			result = new ReadOperationResult(ReadOperationResult.Result.TIMEOUT);
		}
		else
		{
			result = new ReadOperationResult(ReadOperationResult.Result.ERROR_Result);
		}
		return result;
	}

	public override byte[] GetReceivedData()
	{
		return this.receivedData.ToArray();
	}

	private bool OK;

	private Queue<byte> receivedData;
}
