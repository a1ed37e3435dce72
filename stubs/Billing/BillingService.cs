// Stand-in for the app store's billing service, which is not rebuilt: it records what it was asked
// for and answers unpaid. Only a test's own call (internal, seen by the tests alone) makes it answer
// paid.
using System.Collections.Generic;

public static class BillingService
{
	public static readonly List<string> requests = new List<string>();
	internal static bool answer_paid;

	public static bool Purchase(string product)
	{
		requests.Add(product);
		return answer_paid;
	}
}
