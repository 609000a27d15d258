/*
 * Plain holder for a kingdom pass: active flag, kingdom id and expiry.
 */
using System;

public class KingdomPassData
{
    public bool IsActive;
    public int OriginalKingdomId;
    public DateTime ExpireAt;
}
