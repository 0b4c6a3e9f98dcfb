/*
 * Recognises a completion reply by buffering every byte and, after each one, decoding the whole
 * buffer as ASCII and checking that it contains "*FU_OK|" anywhere and ends with CR LF, so
 * "xx*FU_OK|1\r\n" completes on its final '\n'.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal class ParserFwSend : Parser
{
	public ParserFwSend()
	{
		this.Data = new Queue<byte>(10240);
		this.packetBytesReceived = 0;
		// Stays TIMEOUT until a matching reply arrives, so getResult reports TIMEOUT for partial
		// or unrelated data.
		this.result = new ReadOperationResult(ReadOperationResult.Result.TIMEOUT);
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool IncomingData(byte dataByte)
	{
		this.Data.Enqueue(dataByte);
		this.receivedData = ASCIIEncoding.ASCII.GetString(this.Data.ToArray());
		this.packetBytesReceived++;
		bool result;
		if (this.receivedData.Contains("*FU_OK|") && this.receivedData.EndsWith("\r\n"))
		{
			this.result = new ReadOperationResult(ReadOperationResult.Result.SUCCESS);
			result = true;
		}
		else
		{
			result = false;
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

	private string receivedData;

	private Queue<byte> Data;

	private int packetBytesReceived;

	private ReadOperationResult result;
}
