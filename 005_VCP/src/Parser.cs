/*
 * Base for response parsers, fed one received byte per IncomingData call until it returns true;
 * each method here throws unless a subclass overrides it.
 */
using System;

internal class Parser
{
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public virtual bool IncomingData(byte dataByte)
	{
		throw new global::System.Exception("method must be implemented");
	}

	public virtual ReadOperationResult getResult()
	{
		throw new global::System.Exception("method must be implemented");
	}

	public virtual byte[] GetReceivedData()
	{
		throw new global::System.Exception("method must be implemented");
	}
}
