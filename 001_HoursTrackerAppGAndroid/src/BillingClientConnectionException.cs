/*
 * Thrown when the billing service connection cannot be established.
 */
using System;

public class BillingClientConnectionException : Exception
{
    public BillingClientConnectionException() : base("Unable to Connect to Google Play")
    {
    }
}
