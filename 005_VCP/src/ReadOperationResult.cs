/*
 * Holds the outcome of a read or command, with an optional serial port error code.
 */
using System;
using System.IO.Ports;

internal class ReadOperationResult
{
	public ReadOperationResult.Result OperationResult;

	public SerialError SerialPortError;

	/// <summary>
	/// Set once per instance to a new Exception.
	/// </summary>
	public readonly Exception PortException = new Exception();

	public ReadOperationResult(ReadOperationResult.Result result, SerialError error)
	{
		OperationResult = result;
		SerialPortError = error;
	}

	/// <summary>
	/// Leaves SerialPortError at its enum default.
	/// </summary>
	public ReadOperationResult(ReadOperationResult.Result result)
	{
		OperationResult = result;
	}

	public enum Result
	{
		SUCCESS,
		ERROR_Result,
		TIMEOUT,
		CANCELLED,
		PORT_ERROR,
		INTERNAL_ERROR
	}
}
