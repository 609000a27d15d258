/*
 * Serializable shapes for store receipts, filled by JsonUtility.FromJson in UnityIAPStore.
 * JsonUtility maps fields by name, so these field names must match the receipt's JSON keys.
 */
using System;
using UnityEngine;

[Serializable]
public class AppleReceipt
{
    [SerializeField] public string Store;
    [SerializeField] public string TransactionID;
    [SerializeField] public string Payload;

    public override string ToString()
    {
        return string.Format("[AppleReceipt]: Store: {0}, TransactionID: {1}, PayLoad: {2}", Store, TransactionID, Payload);
    }
}

[Serializable]
public class GooglePayload
{
    /// <summary>
    /// Filled from a second parse of GoogleReceipt.Payload, which holds JSON text itself. Both
    /// fields go to Android validation together.
    /// </summary>
    [SerializeField] public string json;
    [SerializeField] public string signature;

    public override string ToString()
    {
        return string.Format("[GooglePayload] json: {0}, signature: {1} ", json, signature);
    }
}

[Serializable]
public class GoogleReceipt
{
    [SerializeField] public string Store;
    [SerializeField] public string TransactionID;
    [SerializeField] public string Payload;

    public override string ToString()
    {
        return string.Format("[GoogleReceipt]: Store: {0}, TransactionID: {1}, Payload: {2}", Store, TransactionID, Payload);
    }
}
