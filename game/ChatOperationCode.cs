/// <summary>
/// Chat requests (a message request, muting, player info and the GM kick, ban and mute). Their
/// replies share PhotonListener.OperationResult's switch with OperationCode, so each value must
/// differ from every OperationCode value there; 190 to 196 are free.
/// </summary>
public enum ChatOperationCode : byte
{
	Request = 190,
	Mute = 191,
	Unmute = 192,
	Info = 193,
	GMKick = 194,
	GMBan = 195,
	GMMute = 196
}
