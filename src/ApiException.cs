/*
 * Exception type that pairs a message with the exception that caused it.
 */
using System;

public class ApiException : Exception
{
	public ApiException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
