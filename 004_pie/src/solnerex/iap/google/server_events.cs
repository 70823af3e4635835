/*
 * Server event types for Google receipt results, read from JSON with fields mapped by JsonName.
 * Only the error and purchase messages carry data: the error text, and the invoice IDs with the
 * purchased items.
 */
using core.data.JSON;
using JsonFx.Json;
using System.Collections.Generic;

namespace solnerex.iap.google
{
	[SolnerexJsonMessage(false)]
	public class GoogleReceiptAlreadyFulfilled : NetworkMessageEvent
	{
	}

	[SolnerexJsonMessage(false)]
	public class GoogleReceiptInvalid : NetworkMessageEvent
	{
	}

	[SolnerexJsonMessage(false)]
	public class GoogleReceiptValidationError : NetworkMessageEvent
	{
		[JsonName("error")]
		public string error;
	}

	[SolnerexJsonMessage(false)]
	public class GoogleProductsPurchased : NetworkMessageEvent
	{
		[JsonName("invoiceID")]
		public string invoiceID;

		[JsonName("googleInvoiceID")]
		public string googleInvoiceID;

		[JsonName("items")]
		public List<object> items;
	}
}
