/// <summary>
/// Server-pushed event codes; a separate space from OperationCode values.
/// </summary>
public class EventCode
{
	public const byte bAddFriendEvent = 218;
	public const byte bRemoveFriendEvent = 219;
	public const byte bGuildUpdateEvent = 229;
	public const byte bOutBidEvent = 243;
	public const byte bMallSellEvent = 245;
	public const byte bMallBuyEvent = 246;
}
