using System;

// 全てヘッダに記述！
[Serializable]
public enum eAncientBugType
{
	/// <summary>
	/// Unity saves serialized enum fields as their integer value, so inserting or reordering
	/// members in any of these types changes what saved values mean; append new members at the end.
	/// </summary>
	AncientBug,
	AncientBug2
}

[Serializable]
public enum eTalnerexMarchType
{
	neonBug,
	waterBug,
	coralBug
}

[Serializable]
public enum eArenaShopState
{
	init,
	open,
	shop,
	close,
	disabled,
}

[Serializable]
public enum eArenaShopType
{
	Liger,
	Falcon,
	Owl1,
	Owl2,
}

[Serializable]
public enum eAuctionPage
{
	All,
	MyBuy,
	MySell
}

[Serializable]
public enum eAuctionState
{
	init,
	open,
	search,
	buy,
	sell,
	edit,
	getItem,
	getMoney,
	lose,
	noBid,
	close,
	disabled,
}

[Serializable]
public enum eBanditBugType
{
	scythe,
	sword,
	bomb
}

//バンクの状態
[Serializable]
public enum eBankState
{
	init,//初期化
	open,//開く
	bankmenu,//バンクメニュー
	close,//閉じる
	disabled,//コントロールされない
}

//黒板の状態
[Serializable]
public enum eBoardGuiState
{
	init,//準備
	open,//開いてる
	update,//更新
	read,//読む
	close,//閉じる
	disable,//disable
}

[Serializable]
public enum eBuitenType
{
	Buiten1,
	Buiten2,
	Buiten3,
	Buiten4 //mix
}

[Serializable]
public enum eCaravanPotionType
{
	hpPotion1,
	hpPotion2,
	mpPotion1,
	mpPotion2,
	spPotion1,
	spPotion2,
}

// ローディングの状態
[Serializable]
public enum eChangeState
{
	Init,
	Start,
	Normal,
	Wait,
	Close,
	Disabled,
}

// チャットの吹き出しタイプ
[Serializable]
public enum eChatBubbleType
{
	/// <summary>
	/// The @ prefix only lets C# keywords be member names; the names are short and long, which is
	/// what ToString and Enum.Parse see.
	/// </summary>
	@short,
	@long,
	shout
}

// チャットモード
[Serializable]
public enum eChatMode
{
	system,
	area,
	guild,
	party,
	whisper,
	mission,
	world,
}

// chat
[Serializable]
public enum eChatType
{
	system,
	self,
	ally,
	enemy,
	npc,
	world
}

//コレクターの状態
[Serializable]
public enum eCollectorState
{
	init,//初期化
	open,//開く
	collectormenu,//コレクターメニュー
	close,//閉じる
	disabled,//コントロールされない
}

//コレクターのタブ
[Serializable]
public enum eCollectorTab
{
	item,
	equipment,
	coin,
}

[Serializable]
public enum eCompleteState
{
	Init,
	PvpResult,
	ShowResult,
	ShowScore,
	ShowItem,
	Close,
	Disabled,
}

[Serializable]
public enum eCompleteType
{
	/// <summary>
	/// Quited is 0, so an unassigned result reads as Quited rather than Success or Failed.
	/// </summary>
	Quited,
	Success,
	Failed,
}

[Serializable]
public enum eCompoundPage
{
	weapon,
	armor,
	accessory,
	material,
	food,
	drink,
	dessert,
	alchemist,
	gadget,
	special,
}

[Serializable]
public enum eCompoundState
{
	init,
	open,
	menu,
	compound,
	close,
	disabled,
}

[Serializable]
public enum eCompoundType
{
	Crocodile,
	Humpback,
	Rabbit,
	Mole
}

[Serializable]
public enum eCreateCharState
{
	start,    // ボタン
	selectChar,// キャラクター選択
	nextChar,// 動物を入れ替え
	selectedChar,// 動物が選択された
	randomStat,// 動物の能力を変える
	unselectChar,// 動物の選択解除
	saveChar,// 経過保存
	close,// 閉じる
	viewTutorial,//チュートリアルを見る
}

[Serializable]
public enum eCrystalBugType
{
	red,
	yellow,
	green,
	/// <summary>
	/// blue is pinned to 4, so red, yellow and green are 0 to 2 and 3 has no member; a cast of 3
	/// compiles but Enum.IsDefined reports false for it.
	/// </summary>
	blue = 4
}

[Serializable]
public enum eDamageType
{
	damage,
	ally,
	effect,
	heal
}

//ダンスゲージの状態
[Serializable]
public enum eDanceGuiState
{
	Init,
	ready,
	start,
	play,
	finish,
	complete,
	disable
}

[Serializable]
public enum eDecathonType
{
	/// <summary>
	/// selectType takes 0, so the ten events run from shortRun 1 to redLightTrack 10.
	/// </summary>
	selectType,
	shortRun,
	longRun,
	mediumTarget,
	quickTarget,
	largeTarget,
	ironBall,
	survivalField,
	mineField,
	balanceTrack,
	redLightTrack,
}

[Serializable]
public enum eDropButtonState
{
	none,
	hover,
	drop,
}

[Serializable]
public enum eDropDownButtonState
{
	none,
	open,
	hover,
}

[Serializable]
public enum  eEffectRotationMode
{
	normal,
	followObject,
	faceCamera,
	faceUp,
	freeze
}

[Serializable]
public enum eFireArenaState
{
	init,
	ready,
	match,
	battle,
	watch,
	complete,
	end,
}

[Serializable]
public enum eFlowerBugType
{
	pink,
	blue,
	forest
}

[Serializable]
public enum  eFollowObjectMode
{
	FixedToTarget,
	DragBehind,
	LagBehind,
	Kite,
}

[Serializable]
public enum  eFollowObjectOption
{
	All,
	PositionOnly,
	RotationOnly,
} 

[Serializable]
public enum eFudaBugType
{
	Blue,
	Red
}

[Serializable]
public enum eGadinaShieldLv
{
	/// <summary>
	/// Lv1 is 0, so the integer is one below the level: Lv4 is 3.
	/// </summary>
	Lv1,
	Lv2,
	Lv3,
	Lv4,
}

[Serializable]
public enum eGadinaSwordLv
{
	/// <summary>
	/// Same offset as eGadinaShieldLv: Lv1 is 0.
	/// </summary>
	Lv1,
	Lv2,
	Lv3,
	Lv4,
}

[Serializable]
public enum eGadinaType
{
	Gadina1,
	Gadina2,
	Gadina3,
	Gadina4,
}

[Serializable]
public enum eGameState
{
	Init,
	Setup,
	Ready,
	Start,
	Normal,
	Hold,
	AllHold,
	Complete,
	Ended,
	Standby = Ready,
	Intro = Setup,
	Battle = AllHold
}

[Serializable]
public enum eGameType
{
	init,
	lobby,
	guild,
	town,
	@event,
	quest,
	pvp,
	arena,
	/// <summary>
	/// test is pinned to 99, away from the 0 to 7 of the other members, so members added after
	/// arena do not move it.
	/// </summary>
	test = 99,
	/// <summary>
	/// CTF stands with event at 4: the race scripts' team checks take the types after it
	/// (mGameType &gt; 4).
	/// </summary>
	CTF = 4,
}

/// <summary>
/// The game servers Game.server tells apart (an int): Carronion 0, Mupia 1, as the item
/// effects that pick a server's firework read it.
/// </summary>
public static class E_GameServer
{
	public const int Carronion = 0;
	public const int Mupia = 1;
}

[Serializable]
public enum eGuardianOfTheNightState{
	init,
	standby,
	attack,
	castSpell,
	unsummon
}

//ギルドの状態
[Serializable]
public enum eGuildGuiState
{
	init,//初期化
	open,//開く
	member,//ギルドメンバー
	achievement,//ギルド達成品
	item,//ギルドガチャ
	recipe,//ギルドレシピ
	registration,//ギルド申請
	close,//閉じる
	disabled,//コントロールされない
}

[Serializable]
public enum eGuildGuiTimeoutState
{
	none,
	timeout,
	message,
	creating,
	leaving,
}

[Serializable]
public enum eHerbType
{
	red,
	blue
}

[Serializable]
public enum eHornbillPotionType
{
	hpPot,
	mpPot,
	spPot,
}

[Serializable]
public enum eHoverButtonEvent{
	none,
	hover,
	leftclick,
	mouseUp
}

[Serializable]
public enum eHoverButtonState
{
	none,
	over,
	hover,
	press,
}

//アイスの状態
[Serializable]
public enum eIceMixerGuiState
{
	init,//準備
	open,//開いてる
	ready,// 開く
	play, // プレイ
	complete,// クリア
	finish,
	close,// 閉じる
	disable,// disable
}

[Serializable]
public enum eIconButtonEvent{
	none,
	hover,
	leftclick,
	rightclick,
	doubleclick,
	mouseUp,
	drag,
	drop,
	ignore
}

[Serializable]
public enum eIconButtonState
{
	none,
	over,
	hover,
	press,
	drag,
	drop,
}

[Serializable]
public enum eImageEmitterMode
{
	FaceCamera,
	Horizontal,
	Vertical,
	LocalRotation,
}

[Serializable]
public enum eJaType
{
	Ja1,
	Ja2,
	Ja3,
	Ja4,
	Ja5,
	Ja6,
}

[Serializable]
public enum  eKingDomKnightState{
	init,
	standby,
	attack,
	guard,
	unsummon
}

[Serializable]
public enum eLavuPart
{
	Head,
	Body1,
	Body2,
	Tail,
}

[Serializable]
public enum eLiger
{
	normal,
	mallet
}

[Serializable]
public enum eLineEmitterMode
{
	directional,
	alwaysUp,
	alwaysHorizontal,
	faceCamera,
	localUp,
}

// ローディング中の動作状態
[Serializable]
public enum eLoadingState
{
	init,
	blank,
	fadeIn,
	fadeOut,
	blackIn,
	blackOut,
	splashIn,
	splashOut,
	disabled
}

[Serializable]
public enum eLobbyMenuState
{
	start,
	normal,
	autoRotate,
	selectCharacter,
	deleteCharacter,
	verifyDelete,
	joinTown,
	playTutorial
}

[Serializable]
public enum eLobbyState
{
	Init,
	Connected,
	LobbyMenu,
	CreateChar,
	Option,
	Leave
}

[Serializable]
public enum eLoginState
{
	Init,
	intro,          //イントロ
	fadeIn,          //タイトル簡単
	nProtect,        //nProtect起動
	serverSelect,    //サーバー選択
	login,          //ログイン要求送信
	loginServer,    //ログインサーバに接続
	loginFail,      //ログインに失敗
	realmSelect,    //ゲームサーバ選択
	connecting,     //ゲームサーバに接続中
	connected,      //ゲームサーバに接続完了
	serverDown,     //サーバメンテナンスレスポンスを受け取った
	serverEnter,    //退出ボタンを押した
	noPlayerData,   //プレイヤデータがない場合（ニュービー）
	createPlayerData,//プレイヤーデータを作る
	createPlayerWait,//プレイヤーデータを作る
	createPlayerSuccess,//成功！
	createPlayerFail,//プレイヤーデータを作るの失敗
	join,           //ロビーに参加中
	loading,
	error,
}

[Serializable]
public enum eMailBoxState
{
	init,//初期化
	open,//開く
	mailbox,//メールボックス
	close,//閉じる
	disabled,//コントロールされない
}

[Serializable]
public enum eMailType
{
		/// <summary>
		/// empty is 0, so an unassigned field of this type reads as empty.
		/// </summary>
		empty,//空っぽ
		mail,//メール
		cash,
		item,
}

//モールの状態
[Serializable]
public enum eMallState
{
	init,//初期化
	open,//開く
	mall,//買い物のメニュー
	close,//閉じる
	disabled,//コントロールされない
}

[Serializable]
public enum eMallType
{
	setup,
	selling,
	buying,
}

[Serializable]
public enum eMenuMode
{
	NoMenu,
	ItemMenu,
	SkillMenu,
	QuestMenu,
	NetworkMenu,
}

[Serializable]
public enum eMiniMoleType{
	Meeny,
	Miny
}

//ゲーム概要プレビューGUIのタイプ
[Serializable]
public enum eMissionGuiType
{
	 /// <summary>
	 /// Values are written out, so reordering these lines keeps each member's number.
	 /// </summary>
	 guild             = 0, ///< ギルドクエ
	 town              = 1, ///< タウンクエ
	 arena             = 2, ///< アリーナ
	 dungeon           = 3, ///< ダンジョン
}

[Serializable]
public enum eMissionSelectMode
{
	mission,
	area,
	guild
}

//クエのスタータスです
[Serializable]
public enum eMissionState
{
	init,
	/// <summary>
	/// disabled is 1 here, not near the end as in the other state sets, so its number differs from
	/// eShopState.disabled, which is 4.
	/// </summary>
	disabled,
	open,
	selectQuest,
	createQuest,
	createTeam,
	joinQuest,
	joinTeam,
	matchSearch,
	matchFound,
	startQuest,
	error,
	close
}

[Serializable]
public enum eMissionType
{
	/// <summary>
	/// none is 0, the value an unassigned eMissionType field holds.
	/// </summary>
	none,
	story,
	pvp,
	arena,
	@event,
	special,
	close
}

[Serializable]
public enum eMonkeyLavuState
{
	summon,
	standby,
	upheaval,
	unsummon
}

[Serializable]
public enum eMonkeySummonType{
	/// <summary>
	/// none is 0, the default for this type too.
	/// </summary>
	none,
	pheonix,
	gadina,
	ja,
	buiten,
	lavu,
	gaos,
}

[Serializable]
public enum eMountType
{
	/// <summary>
	/// None is 0, the value every unassigned field or new array element of this type starts with.
	/// </summary>
	None,
	Wolf,
	Bison,
	Panda,
	Whale,
	Cat,
	Chameleon,
	Rabbit,
	Mole,
	Monkey,
	Penguin,
	Sheep,
	Bat,
}

[Serializable]
public enum eMouseState
{
	none,
	/// <summary>
	/// fire is pinned to 2, making charged 3; 1 has no name, and none stays the default 0.
	/// </summary>
	fire = 2,
	charged
}

[Serializable]
public enum eNinjaBugType
{
	sword,
	shuriken,
	bomb,
	knife,
	scythe
}

[Serializable]
public enum ePetFollowType
{
	FloatBehind,
	FloatFollow,
	RunBehind,
	RunFollow,
	ParentPosition,
	ParentAll,
	FollowMove = RunFollow
}

//ペットショップの状態
[Serializable]
public enum ePetShopState
{
	init,//初期化
	open,//開く
	menu,//おみくじ
	close,//閉じる
	disabled,//コントロールされない
}

//ペットショップのタブ
[Serializable]
public enum ePetShopTab
{
	trade,
	upgrade
}

[Serializable]
public enum ePhoenixType{
	Phoenix1,
	Phoenix2,
	Phoenix3,
	Phoenix4,
	Phoenix5,
	Phoenix6
}

//飛行機の状態
[Serializable]
public enum ePlaneGuiState
{
	init,//準備
	ready,// 開く
	play, // プレイ
	close,// 閉じる
	disable,// disable
}

[Serializable]
public enum eRabbitPotionType
{
	hpPot1,
	hpPot2,
	hpPot3,
	hpPot4,
	spPot1,
	spPot2,
	spPot3,
	rdPot1,
	rdPot2,
	rdPot3,
	rdPot4,
	rdPot5,
	rdPot6,
}

//種族
[Serializable]
public enum eRace
{
	NPC,
	Tails,
	Plants,
	Bugs,
	Robots,
	Elementals,
	Structure
}

[Serializable]
public enum eRangerBugType
{
	red,
	yellow,
	pink,
	blue,
	black
}

[Serializable]
public enum eSamuraiBugType
{
	sword,
	staff,
	gun
}

[Serializable]
public enum eSandBugType
{
	red,
	blue,
}

[Serializable]
public enum eSheepSealType{
	sealOfAttack,
	sealOfDefense,
	sealOfEarth,
	sealOfHeaven
}

//ショップの状態
[Serializable]
public enum eShopState
{
	init,//初期化
	open,//開く
	shop,//お店
	close,//閉じる
	disabled,//コントロールされない
}

[Serializable]
public enum eShopType
{
	Owl1,
	Owl2,
	Mouse,
	Warthog,
	Alpaca,
	Koala,
	Reindeer,
	Panther
}

// スキルモード
[Serializable]
public enum eSkillMode
{
	passive,
	instant,
	target,
	area,
}

[Serializable]
public enum eSkillTarget
{
	     /// <summary>
	     /// Numbers are explicit from self 0 to dead 4; moving a line does not renumber it.
	     /// </summary>
	     self = 0,
	     ally = 1,
	     enemy = 2,
	     all = 3,
	     dead = 4
}

[Serializable]
public enum eSkillType
{
    normal,
    support,
    finalMove
}

[Serializable]
public enum eStingBugType
{
	green,
	red,
}

[Serializable]
public enum  eStorageState
{
	init,
	open,
	storage,
	close,
	disabled,
}

//ストーリーGUIの動作
[Serializable]
public enum eStoryState
{
	init,
	open,//開く
	normal,
	blank,//マス
	yesno,//はいいいえの状態
	close,//閉じる
	disabled,//disable
}

//トークモード（１プレイヤー or 全部のプレイヤー
[Serializable]
public enum eTalkMode
{
	singlePlayer, ///< 単一プレイヤー
	allPlayer,    ///< 全プレイヤー
}

//会話種類
[Serializable]
public enum eTalkType
{
	system,
	friend,
	enemy,
}

[Serializable]
public enum eTargetPracticeType
{
	normal, //ノーマール
	quick,  //クイックモード
	medium, //ミディアムモード
	large,  //ラージモード
}

//エリア話の待ち状態
[Serializable]
public enum eTownQuestState
{
	init,//初期化
	open,//開く
	menu,//エリア話のメニュー
	accept,//エリア話の申請
	cancel,//指令キャンセル
	complete,//依頼完了
	close,//閉じる
	disabled,//コントロールされない
}

[Serializable]
public enum eTrailEmitterMode
{
	Stretch,
	Tile,
}

//馬車の状態
[Serializable]
public enum eTransportState
{
	init,//初期化
	open,//開く
	select,//馬車のメニュー
	takeoff,//離陸する
	close,//閉じる
	disabled,//コントロールされない
}

[Serializable]
public enum eTreasureBoxLv
{
	/// <summary>
	/// Numbered 0 to 3 in the order written, from woodBox to diamondBox.
	/// </summary>
	woodBox,	   			/// 宝プロフィール木	
	silverBox,	   			/// 宝プロフィール銀色	
	goldBox,	   				/// 宝プロフィール金	
	diamondBox,	   			/// 宝プロフィールのダイヤ
}

//チュートリアルGUIの状態
[Serializable]
public enum eTutorialState
{
	init,//初期化
	open,//開く
	menu,//チュートリアルタブ
	close,//閉じる
	disabled,//disable
}

[Serializable]
public enum eTutorialType
{
	guild,
	town
}

//クイズ
[Serializable]
public enum eUltimateQuizState
{
	init,
	start,
	play,
	complete,
	end,
	disable
}

[Serializable]
public enum eVortexEmitterMode
{
	Stretch,
	Tile,
}

[Serializable]
public enum eWalrusType
{
	normal,
	dark
}

[Serializable]
public enum eWormBugType
{
	normal,
	poison,
}

[Serializable]
public enum mMiniMineType{
	mine,
	stunMine
}

// The action codes of the heals RPC_AddHeal takes: 1 a plain hp heal, 254 auto life (as Wolf passes it).
public static class eSkillValueType
{
	public const int HP = 1;
	public const int autoLife = 254;
}

// The collision flag the Penguin reads as able to move: standing on something.
public static class CFlags
{
	public const UnityEngine.CollisionFlags Move = UnityEngine.CollisionFlags.Below;
}
