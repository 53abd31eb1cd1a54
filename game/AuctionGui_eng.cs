/*
 * Turns numeric auction house codes into English text: 101 to 110 are shopkeeper lines, 1000 and
 * -1000 report loading and an empty listing, and codes from 1001 up report outcomes of bids,
 * sales, cancellations and collections. One static method does the lookup and returns null for any
 * code it does not list.
 */
using UnityEngine;

/// <summary>
/// Declares no fields, so the static lookup needs no instance.
/// </summary>
[System.Serializable]
public class AuctionGui_eng : MonoBehaviour {
  /// <summary>
  /// Codes are tested in the listed order and the first match returns; 1019, 1020, 1028 to 1030 and
  /// 1039 are absent and fall through. Codes 1009, 1023 and 1031 end with a colon and space and
  /// 1040 begins with a space, so each reads whole only once a value is appended or a name
  /// prefixed, e.g. 1031 plus 120 gives "recieved: 120". Codes 1008 and 1026 return the same text,
  /// as do 1036 and 1038.
  /// </summary>
  public static string getMessage(int code) { if (code == 101){return "Welcome to the auction house. We got so many goodies!";}else if (code == 102){return "Come come, all the good stuffs are waiting!";}else if (code == 103){return "Ei ei ei, no one can resist our auction house.";}else if (code == 104){return "Come come, auction is all the rage these days.";}else if (code == 105){return "Tardiness is not rewarded here at our auction house!";}else if (code == 106){return "Thank you, valued customer.";}else if (code == 107){return "This is the real world's arena!";}else if (code == 108){return "Thanks for your money!";}else if (code == 109){return "Godspeed! See you next time.";}else if (code == 110){return "Please come again very very soon.";}else if (code == 1000){return "..updating auction house's data.";}else if (code == -1000){return "..no items found in the auction.";}else if (code == 1001){return "Not enough gil for auction.";}else if (code == 1002){return "Cannot place bid on winning item.";}else if (code == 1003){return "Cannot place more than 10 bids.";}else if (code == 1004){return "Not enough gil for selected item.";}else if (code == 1005){return "Not enough jil for auction fee.";}else if (code == 1006){return "Cannot sell more than 10 items.";}else if (code == 1007){return "Cannot end bid without any buyer.";}else if (code == 1008){return "Item not found.";}else if (code == 1009){return "Recieve gil from the auction : ";}else if (code == 1010){return "Data error!";}else if (code == 1011){return "Your bid has won!";}else if (code == 1012){return "That item is no longer here.";}else if (code == 1013){return "Someone outbid your price!";}else if (code == 1014){return "Bidding error.";}else if (code == 1015){return "Item is removed from sell list";}else if (code == 1016){return "Item data error!";}else if (code == 1017){return "Item has been bought out!";}else if (code == 1018){return "Bought out unsuccessful";}else if (code == 1021){return "You item is now in aucyion house!";}else if (code == 1022){return "Error, cannot auction that item.";}else if (code == 1023){return "Auction ended, you recieve: ";}else if (code == 1024){return "Error, cannot close auction.";}else if (code == 1025){return "Auction cancelled, you lose 50 jil.";}else if (code == 1026){return "Item not found.";}else if (code == 1027){return "Data error, cannot cancelled auction.";}else if (code == 1031){return "recieved: ";}else if (code == 1032){return "Error: you already recieved payment.";}else if (code == 1033){return "Error: cannot recieved payment.";}else if (code == 1034){return "You got the item from auction house.";}else if (code == 1035){return "Error: you already recieved item.";}else if (code == 1036){return "Error: cannot recieved this item.";}else if (code == 1037){return "Your item has been returned.";}else if (code == 1038){return "Error: cannot recieved this item.";}else if (code == 1040){return " has outbid your pirce!";}
// Any unlisted code returns null, so reading its Length or other members without a check would
// throw.
return null; }
}
