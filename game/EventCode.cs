/// <summary>
/// Byte codes naming friend, guild, outbid and mall events, all between 218 and 246.
/// </summary>
public class EventCode
{
	public const byte AddFriendEvent = 218;
	public const byte RemoveFriendEvent = 219;
	public const byte GuildUpdate = 229;
	public const byte OutBidEvent = 243;
	public const byte MallSellEvent = 245;
	public const byte MallBuyEvent = 246;
}
