/// <summary>
/// Nests PurchaseState, five purchase states that Lua reaches as CS.AdSdkGroup.PurchaseState.
/// </summary>
public class AdSdkGroup
{
    public enum PurchaseState
    {
        purchasing,
        success,
        fail,
        timeout,
        cancel,
    }
}
