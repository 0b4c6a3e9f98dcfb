/*
 * Completes after exactly the requested number of bytes has been received.
 */
using System.Collections.Generic;

internal class ParserWaitForNBytes : Parser
{
	public ParserWaitForNBytes(int count)
	{
		this.expectedByteCount = count;
		// The expected count doubles as the initial queue capacity; a negative count makes the
		// Queue constructor throw.
		this.receivedData = new Queue<byte>(count);
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool IncomingData(byte dataByte)
	{
		this.receivedData.Enqueue(dataByte);
		// True only on the byte that brings the count to expectedByteCount; later bytes push it
		// past, return false, and getResult then reports TIMEOUT.
		return this.receivedData.Count == this.expectedByteCount;
	}

	public override ReadOperationResult getResult()
	{
		ReadOperationResult result;
		if (this.receivedData.Count == this.expectedByteCount)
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

	private int expectedByteCount;

	private Queue<byte> receivedData;
}
