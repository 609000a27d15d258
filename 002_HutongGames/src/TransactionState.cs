/// <summary>
/// Where a store transaction stands.
/// </summary>
public enum TransactionState
{
	Purchased
}
