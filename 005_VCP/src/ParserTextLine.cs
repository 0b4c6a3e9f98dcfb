/*
 * Collects one text line, ending when the accumulated text contains the whole terminator string,
 * which is CR LF unless the constructor is given other bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal class ParserTextLine : Parser
{
	public ParserTextLine(byte[] lineEndCharacters)
	{
		this.lineEndCharacters = "\r\n";
		this.receivedData = new Queue<byte>(512);
		// Replaces the CR LF default set just above with the caller's terminator bytes decoded as
		// ASCII.
		this.lineEndCharacters = ASCIIEncoding.ASCII.GetString(lineEndCharacters);
		this.receivedText = "";
	}

	public ParserTextLine()
	{
		this.lineEndCharacters = "\r\n";
		this.receivedData = new Queue<byte>(512);
		this.receivedText = "";
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool IncomingData(byte dataByte)
	{
		string @string = ASCIIEncoding.ASCII.GetString(new byte[]
		{
			dataByte
		});
		bool result;
		// Any single byte that occurs in the terminator is dropped while nothing is buffered, so
		// leftover line ends are skipped: for "\r\nOK\r\n" the first two bytes are discarded and
		// the final '\n' completes "OK\r\n".
		if (this.receivedData.Count == 0 && this.lineEndCharacters.Contains(@string))
		{
			result = false;
		}
		else
		{
			this.receivedData.Enqueue(dataByte);
			this.receivedText += @string;
			if (this.receivedText.Contains(this.lineEndCharacters))
			{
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
		ReadOperationResult result;
		if (this.receivedData.Count > 0)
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

	/// <summary>
	/// The returned text keeps the terminator.
	/// </summary>
	public string GetReceivedLine()
	{
		return ASCIIEncoding.ASCII.GetString(this.receivedData.ToArray());
	}

	private string lineEndCharacters;

	private Queue<byte> receivedData;

	private string receivedText;
}
