/*
 * Runs an auction screen drawn with Unity's immediate-mode GUI in a scaled space that is always
 * 1024 units high. OnEnable loads assets once and starts a timed intro. OnGUI calls
 * RenderAuctionMenu, which switches on mState between the intro, the close sequence and a
 * right-hand panel made of a list page, an action menu, an entry panel and a 30-slot inventory
 * grid. Buttons start coroutines or send requests over the Photon connection, and the on* methods
 * take the reply Hashtables, rebuild or patch the four cached auction arrays and stamp the fetch
 * times used for caching and countdowns. The selection fields mSelectIndex, mSelectAuction and
 * mSelectItem are shared by the lists, menus, entry panel and inventory, and mRequestTime puts a
 * short cooldown on most request buttons.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public partial class AuctionGui : MonoBehaviour
{
    /// <summary>
    /// Public state that drives both the render switch in RenderAuctionMenu and which action menu
    /// appears under the entry panel. It starts as init, becomes open on each enable, then moves
    /// through search and the menu states; most reply handlers and menus send it back to search.
    /// </summary>
    public eAuctionState mState;

    /// <summary>
    /// Which list page is shown: All, MyBuy or MySell. Only the Open*List methods change it.
    /// OpenBuyMenu, GetSelectItem, the entry buttons, the refresh button and the inventory press
    /// handler all branch on it.
    /// </summary>
    private eAuctionPage mPage;

    /// <summary>
    /// Time.time of the last switch into open, close or search; the intro and close timings in
    /// RenderAuctionMenu are measured from it.
    /// </summary>
    private float mStateTime;

    /// <summary>
    /// Screen width in virtual units for the fixed 1024-unit height. It is recomputed on every
    /// OnGUI call, so it follows window resizes, and the right-aligned panel and centred talk bar
    /// are placed from it.
    /// </summary>
    private float mScreenWidth;

    private float mScale;

    /// <summary>
    /// How far the character image is pushed off the left edge, as a fraction of its 293-unit
    /// width: 1 hides it at x -293, and 0 shows it at x 0. Only the open and close sequences
    /// animate it.
    /// </summary>
    private float mSlide;

    private float mFade;

    /// <summary>
    /// Zero-based page of ten rows on the All page. It resets to 0 whenever a page is opened or a
    /// list is requested, and only the search bar's page buttons step it.
    /// </summary>
    private int mListPage;

    /// <summary>
    /// Encoded selection shared by the lists, entry panel, menus and inventory; 0 means nothing is
    /// selected. The encoding is explained where RenderAuctionList tests it, and OpenSellMenu,
    /// RenderSellMenu and the entry slot check its range.
    /// </summary>
    private int mSelectIndex;

    /// <summary>
    /// The auction that the entry panel and every action menu read. For a list row it is the row
    /// object itself, so changes made through it show in that row. For an inventory item it is a
    /// new AuctionClass whose aid stays 0, and every request sender except AuctionSell checks the
    /// aid before it sends anything.
    /// </summary>
    private AuctionClass mSelectAuction;

    /// <summary>
    /// Catalogue data for the selected item, fetched with ItemData.getItemData by item name. The
    /// entry panel takes the name, description and eight attributes from it, while prices and ids
    /// come from mSelectAuction.
    /// </summary>
    private ItemClass mSelectItem;

    /// <summary>
    /// Usable-only filter switched by the check box. While it is set, the All page draws, pages and
    /// selects rows from mUsableList instead of mAuctionList, and OpenBuyMenu and GetSelectItem
    /// read that same array.
    /// </summary>
    private bool mUsableOnly;

    /// <summary>
    /// Text of the timed notice bar. Reply handlers and refused actions set it together with
    /// mNoticeTime.
    /// </summary>
    private string mNotice;

    /// <summary>
    /// Deadline for the notice bar. A newer notice overwrites both fields, so it replaces the
    /// previous text at once instead of queuing after it.
    /// </summary>
    private float mNoticeTime;

    public int posx;

    public int posy;

    public int divx;

    public int divy;

    private Texture mWindowTex;

    private Texture mLemurTex;

    private Texture mTalkBarTex;

    private GUIStyle mNameStyle;

    private GUIStyle mTalkStyle;

    private GUIStyle mCloseStyle;

    private GUIStyle mUsableCheckStyle;

    private Texture mNoticeBarTex;

    private GUIStyle mNoticeStyle;

    private GUIStyle mNumberStyle;

    private GUIStyle mNumUpStyle;

    private GUIStyle mNumDownStyle;

    private GUIStyle mDropStyle;

    private AudioClip mToggleSound;

    private AudioClip mShuffleSound;

    /// <summary>
    /// Greeting line picked at random in OnEnable and shown during the intro.
    /// </summary>
    private string mGreetMessage;

    /// <summary>
    /// Farewell line picked at the same time, shown during the first 2 seconds of the close
    /// sequence.
    /// </summary>
    private string mByeMessage;

    private GUIStyle mPageAllStyle;

    private GUIStyle mPageMyBidStyle;

    private GUIStyle mPageMySellStyle;

    private Texture mTabItemTex;

    private Texture mTabLvTex;

    private Texture mTabBidTex;

    private Texture mTabBuyoutTex;

    private Texture mTabTimeTex;

    private Texture mSortUpTex;

    private Texture mSortDownTex;

    /// <summary>
    /// Hover trackers for the five sort headers. HoverButton.newButton returns a state for each one
    /// on every GUI event, and RenderAuctionTab handles the none, hover and press cases.
    /// </summary>
    private HoverButtonClass mTabItemButton;

    private HoverButtonClass mTabLvButton;

    private HoverButtonClass mTabBidButton;

    private HoverButtonClass mTabBuyoutButton;

    private HoverButtonClass mTabTimeButton;

    private GUIStyle mTypeStyle;

    private Texture mTypeDropTex;

    /// <summary>
    /// Whether the type dropdown is expanded. While it is, RenderAuctionTab draws the page tabs and
    /// sort headers as plain highlights, so inside the tab area only the dropdown rows take clicks.
    /// </summary>
    private bool mTypeDropOpen;

    private Texture mTopicWepTex;

    private Texture mTopicArmTex;

    private Texture mTopicAccTex;

    private Texture mTopicBotTex;

    private Texture mTopicTrnTex;

    private Texture mTopicPetTex;

    private Texture mTopicFldTex;

    private Texture mTopicFodTex;

    private Texture mTopicMatTex;

    private Texture mTopicRcpTex;

    private Texture mTopicPinTex;

    private GUIStyle mRefreshStyle;

    private Texture mRefreshTimeoutTex;

    /// <summary>
    /// Rows for the All page, built by onAuctionUpdate. Null means a request is in flight and the
    /// waiting notice is shown; an empty array means the reply had no rows or did not succeed.
    /// AuctionUpdate sets it to null as soon as it starts.
    /// </summary>
    private AuctionClass[] mAuctionList;

    /// <summary>
    /// The rows of mAuctionList whose isUsable flag is set, as the same objects. It is set to null
    /// and rebuilt together with mAuctionList, except that a reply with no rows leaves it null.
    /// </summary>
    private AuctionClass[] mUsableList;

    /// <summary>
    /// Rows for the bids page, built by onAuctionUpdateBuy. It is null while a request is pending
    /// and empty after any reply status other than 1.
    /// </summary>
    private AuctionClass[] mMyBuyList;

    /// <summary>
    /// Rows for the player's own listings, built by onAuctionUpdateSell. It is null while a request
    /// is pending and empty when nothing is listed or the reply failed.
    /// </summary>
    private AuctionClass[] mMySellList;

    /// <summary>
    /// Ten hover trackers reused by whichever list is drawn. Visible row i always uses element i,
    /// so they carry no meaning across pages.
    /// </summary>
    private HoverButtonClass[] mListButtons;

    /// <summary>
    /// Time.time of the last All request or reply. It decides whether OpenAuctionList may reuse the
    /// cached list, limits the empty-result notice to one second and is the base for the minutes
    /// countdown in the time column.
    /// </summary>
    private float mAuctionListTime;

    /// <summary>
    /// Does the same job as mAuctionListTime for the bids page; onAuctionBid also restamps it
    /// before forcing a reload.
    /// </summary>
    private float mMyBuyListTime;

    /// <summary>
    /// Does the same job as mAuctionListTime for the sales page.
    /// </summary>
    private float mMySellListTime;

    private GUIStyle mListNameStyle;

    private GUIStyle mListSellerStyle;

    private GUIStyle mListLvStyle;

    private GUIStyle mListPriceStyle;

    private GUIStyle mListLvHighStyle;

    private GUIStyle mListRowStyle;

    private Texture mIconWonTex;

    private Texture mIconLoseTex;

    private Texture mIconSoldTex;

    private Texture mIconNoBidTex;

    private Texture mStarNoneTex;

    private Texture mStarHighBidTex;

    private Texture mStarOutBidTex;

    private Texture mStarBidTex;

    private Texture mStarNoBidTex;

    /// <summary>
    /// Cooldown deadline for request buttons. Until Time.time passes it, the page tabs, refresh,
    /// search, type selector and menu action buttons are hidden or drawn without input. The update
    /// coroutines set it 2 seconds ahead and each menu action 1 second ahead.
    /// </summary>
    private float mRequestTime;

    /// <summary>
    /// Text typed into the search field, at most 20 characters. It is kept across searches and page
    /// changes, and only the refresh button clears it.
    /// </summary>
    private string mSearchText;

    /// <summary>
    /// Type filter chosen in the dropdown, from 0 to 13, where 0 is all. It is sent with every All
    /// request and also picks the topic image drawn over the type header.
    /// </summary>
    private int mSearchType;

    /// <summary>
    /// Signed sort code used by SortList and sent with each All request. It starts at 0, which
    /// matches no SortList branch and lights no header. A newly received list is never re-sorted
    /// locally, so only the code sent with the request applies to it.
    /// </summary>
    private int mSortType;

    private GUIStyle mSearchFieldStyle;

    private GUIStyle mSearchRefreshStyle;

    private GUIStyle mSearchStyle;

    private GUIStyle mPageBackStyle;

    private GUIStyle mPageNextStyle;

    private Texture mBuyMenuTex;

    private GUIStyle mBuyBidStyle;

    private GUIStyle mBuyBuyoutStyle;

    /// <summary>
    /// Bid edited in the buy menu. OpenBuyMenu resets it to 0, and a value at or below the current
    /// bid is raised when it is sent.
    /// </summary>
    private int mBidPrice;

    private Texture mSellMenuTex;

    private Texture mSellDropTex;

    private GUIStyle mSellSetStyle;

    /// <summary>
    /// Start price typed into the sell menu; OpenSellMenu resets it to 0 and it is sent as typed.
    /// </summary>
    private int mSellStartPrice;

    /// <summary>
    /// Buyout typed into the sell menu; the buy menu treats a buyout of 0 or less as having no
    /// buyout.
    /// </summary>
    private int mSellBuyout;

    /// <summary>
    /// Index 0 to 2 into the sell menu's duration choices; AuctionSell turns it into the day count
    /// it sends.
    /// </summary>
    private int mSellDuration;

    /// <summary>
    /// Whether the sell menu's duration list is expanded; OpenBuyMenu and OpenSellMenu both close
    /// it.
    /// </summary>
    private bool mDropOpen;

    private Texture mEditMenuTex;

    private GUIStyle mEditEndStyle;

    private GUIStyle mEditCancelStyle;

    private Texture mGetItemMenuTex;

    private GUIStyle mGetItemStyle;

    private Texture mGetMoneyMenuTex;

    private GUIStyle mGetMoneyStyle;

    private Texture mLoseMenuTex;

    private GUIStyle mLoseOkayStyle;

    private Texture mNoBidMenuTex;

    private GUIStyle mNoBidRetrieveStyle;

    /// <summary>
    /// Drop target over the entry panel's icon. It accepts inventory items dragged from the grid
    /// and can start a drag of the selected inventory item.
    /// </summary>
    private IconButtonClass mEntryIconButton;

    private GUIStyle mEntryNameStyle;

    private GUIStyle mEntryDesStyle;

    private GUIStyle mEntryAttStyle;

    private GUIStyle mEntryInfoStyle;

    private GUIStyle mOpenBidStyle;

    private GUIStyle mSellStyle;

    private GUIStyle mEditStyle;

    private GUIStyle mCancelStyle;

    private GUIStyle mRemoveStyle;

    /// <summary>
    /// One button per inventory slot 0 to 29. ResetAuctionInventory recreates all of them whenever
    /// the inventory may have changed.
    /// </summary>
    private IconButtonClass[] mInventoryButtons;

    private GUIStyle mBubbleStyle;

    private Texture mItemBubbleTex;

    private Texture mItemNewTex;

    private Texture mItemUsedTex;

    private Texture mItemHoverTex;

    private GUIStyle mItemNameStyle;

    private GUIStyle mItemNameOutlineStyle;

    /// <summary>
    /// Command of the icon being dragged, or 0 when nothing is dragged. Tooltips, name labels and
    /// the entry hover highlight all check it, and drops and RenderDragIcon set it back to 0.
    /// </summary>
    private int mDragCommand;

    /// <summary>
    /// Sets the starting state before Unity calls OnEnable. OnEnable loads assets only while mState
    /// is still init, so these values also mark the component as not yet prepared.
    /// </summary>
    public AuctionGui()
    {
        // Nothing in this class sets init again, so the asset loading in OnEnable happens once per
        // instance.
        mState = eAuctionState.init;
        // All is the default page, and the intro reopens it on every visit through
        // OpenAuctionList.
        mPage = eAuctionPage.All;
        mNotice = "none";
        // Starts empty so that the text field and the first request get a non-null string;
        // AuctionUpdate sends empty text as "0".
        mSearchText = string.Empty;
    }

    /// <summary>
    /// Resets the screen each time the component is enabled. Assets load the first time; after that
    /// each enable picks new greeting and farewell lines, rebuilds the inventory grid and restarts
    /// the intro, so enabling it again after the close sequence replays the whole intro.
    /// </summary>
    public virtual void OnEnable()
    {
        // Clears any control left active from before, so the first click is not swallowed.
        GUIUtility.hotControl = 0;
        // Assets and styles load only on the first enable; later enables skip this because mState
        // has left init.
        if (mState == eAuctionState.init)
        {
            // These Init methods fill every style, texture, sound and button array that the render
            // code uses directly, so all of them must run before the first OnGUI call.
            InitAuctonMenu();
            InitAuctionTab();
            InitAuctionList();
            InitSearchBar();
            InitBuyMenu();
            InitSellMenu();
            InitEditMenu();
            InitGetItemMenu();
            InitGetMoneyMenu();
            InitLoseMenu();
            InitNoBidMenu();
            InitAuctionEntry();
            // Must run before the ResetAuctionInventory call below, which fills the array this
            // method creates.
            InitAuctionInventory();
        }

        // The character starts fully off the left edge, and the open branch of RenderAuctionMenu
        // slides it in.
        mSlide = 1f;
        mFade = 0f;
        // Random.Range with ints excludes the upper bound, so the greeting uses ids 101..105 and
        // the farewell 106..110.
        mGreetMessage = Language.getMessage("AuctionGui", 101 + UnityEngine.Random.Range(0, 5));
        mByeMessage = Language.getMessage("AuctionGui", 106 + UnityEngine.Random.Range(0, 5));
        // Rebuilds the grid from the current inventory, which may have changed since the last
        // visit, and clears any selection left over.
        ResetAuctionInventory();
        // Entering open with a new mStateTime restarts the intro timing from zero.
        mState = eAuctionState.open;
        mStateTime = Time.time;
    }

    /// <summary>
    /// Draws the screen on every GUI event Unity sends, which happens several times per frame. The
    /// render methods therefore run once for layout, once for each input event and once for
    /// repaint.
    /// </summary>
    public virtual void OnGUI()
    {
        // Draws only while the state value is above zero; after closing, the disabled state keeps
        // the screen hidden.
        if ((int)mState > 0)
        {
            // Lower depth values are drawn above OnGUI output from other components that use a
            // higher depth.
            GUI.depth = 2;
            // Scales all IMGUI coordinates so the screen is always 1024 units tall. Every Rect in
            // this class is in those virtual units, not pixels.
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((float)Screen.height / 1024f, (float)Screen.height / 1024f, 1f));
            // Virtual width for a fixed 1024-unit height, in integer arithmetic. At 1920x1080 this
            // is 1024 * 1920 / 1080 = 1820, so right-aligned panels use mScreenWidth - 1024.
            mScreenWidth = 1024 * Screen.width / Screen.height;
            mScale = (float)Screen.height / 1024f;
            // Everything drawn from here on goes through the scaled matrix set above.
            RenderAuctionMenu();
        }
    }

    /// <summary>
    /// Loads the assets shared across the panel: window, character image, talk bar, notice bar,
    /// number entry controls, dropdown rows and two sounds. Most button styles here set only a
    /// hover background, so such a button draws nothing until the pointer is over it and the image
    /// underneath shows through.
    /// </summary>
    public virtual void InitAuctonMenu()
    {
        mWindowTex = (Texture)Resources.Load("GameGui/Auction/auction_window", typeof(Texture));
        mLemurTex = (Texture)Resources.Load("GameGui/Story/Characters/Lemur", typeof(Texture));
        mTalkBarTex = (Texture)Resources.Load("GameGui/Story/talkBar/talkBar_friend", typeof(Texture));
        mCloseStyle = new GUIStyle();
        mCloseStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/button_close_h", typeof(Texture));
        mNameStyle = new GUIStyle();
        mNameStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO48", typeof(Font));
        mNameStyle.normal.textColor = new Color(0.25f, 0.22f, 0.2f, 1f);
        mNameStyle.alignment = TextAnchor.UpperLeft;
        mTalkStyle = new GUIStyle();
        mTalkStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO38", typeof(Font));
        mTalkStyle.alignment = TextAnchor.UpperLeft;
        mUsableCheckStyle = new GUIStyle();
        // The check image is stored as the active background, and RenderAuctionMenu also draws it
        // directly while the filter is on.
        mUsableCheckStyle.active.background = (Texture2D)(Texture)Resources.Load("GameGui/Common/check", typeof(Texture));
        mNumberStyle = new GUIStyle();
        // Right-aligned number font shared by the bid and sell price fields.
        mNumberStyle.font = (Font)Resources.Load("GameGui/Fonts/MsSansSerif18", typeof(Font));
        mNumberStyle.alignment = TextAnchor.UpperRight;
        mNumUpStyle = new GUIStyle();
        mNumUpStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/numUp", typeof(Texture));
        mNumDownStyle = new GUIStyle();
        mNumDownStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/numDown", typeof(Texture));
        // Dropdown row style shared by the sell duration list and the type list.
        mDropStyle = new GUIStyle();
        mDropStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO24", typeof(Font));
        mDropStyle.normal.textColor = new Color(0.15f, 0.1f, 0f, 1f);
        mDropStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/drop_h", typeof(Texture));
        mDropStyle.alignment = TextAnchor.MiddleLeft;
        mNoticeBarTex = (Texture)Resources.Load("GameGui/Common/noticeBar", typeof(Texture));
        mNoticeStyle = new GUIStyle();
        mNoticeStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        mNoticeStyle.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
        mNoticeStyle.alignment = TextAnchor.MiddleCenter;
        mToggleSound = (AudioClip)Resources.Load("Sound/GUI/toggle", typeof(AudioClip));
        mShuffleSound = (AudioClip)Resources.Load("Sound/GUI/shuffle", typeof(AudioClip));
    }

    /// <summary>
    /// Draws the screen for the current mState. The close and open cases use when guards on the
    /// elapsed time, tested in order, so each timed case covers the span between its own bound and
    /// the previous one; all panel states share one drawing path.
    /// </summary>
    public virtual void RenderAuctionMenu()
    {
        // Seconds since mStateTime; only the open and close cases read it.
        float elapsed = Time.time - mStateTime;
        switch (mState)
        {
            // Close sequence: the farewell shows for 2 seconds, the character slides out over 0.5
            // seconds, then the game GUI and normal state return and this component disables
            // itself.
            case eAuctionState.close when !(elapsed > 2f):
            {
                // During the farewell mSlide is still 0 from the open sequence, so the character
                // stays at the left edge.
                GUI.DrawTexture(new Rect(0f - (mSlide * 293f), 554f, 293f, 470f), mLemurTex);
                // The talk bar group is placed from the virtual width, so it stays near the centre
                // at any aspect ratio.
                GUI.BeginGroup(new Rect(0.5f * mScreenWidth - 350f, 724f, 850f, 200f));
                GUI.DrawTexture(new Rect(14f, 0f, 836f, 196f), mTalkBarTex);
                // The speaker name is a fixed label drawn in the name style.
                GUI.Label(new Rect(82f, 24f, 300f, 55f), "Lemur", mNameStyle);
                // Stringf.timed is given the farewell line and the seconds since closing began.
                GUI.Label(new Rect(120f, 90f, 600f, 100f), Stringf.timed(mByeMessage, elapsed), mTalkStyle);
                GUI.EndGroup();
                break;
            }
            // Covers 2 to 2.5 seconds after closing began; only the character is drawn while it
            // slides out.
            case eAuctionState.close when !(elapsed > 2.5f):
            {
                // SmoothStep input rises from 0 to 1 between 2 and 2.5 seconds, because of the
                // factor 2.
                mSlide = Mathf.SmoothStep(0f, 1f, 2f * (elapsed - 2f));
                GUI.DrawTexture(new Rect(0f - (mSlide * 293f), 554f, 293f, 470f), mLemurTex);
                break;
            }
            // Reached on the first GUI event after 2.5 seconds. It runs only once, because it
            // leaves the close state.
            case eAuctionState.close:
            {
                // Hands control back: the game state returns to Normal and GameGui on the same
                // object is enabled again.
                Game.mGameState = eGameState.Normal;
                GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
                gameGui.enabled = true;
                mState = eAuctionState.disabled;
                // Disabling stops the OnGUI calls; the next enable runs OnEnable and replays the
                // intro.
                this.enabled = false;
                break;
            }
            // Open sequence: the character slides in over 0.5 seconds, the greeting types out
            // until 4 seconds, then the list page opens with a forced fetch.
            case eAuctionState.open when !(elapsed > 0.5f):
            {
                // At 0.25 seconds the SmoothStep input is 0.5 and the slide is 0.5, so half the
                // image is visible.
                mSlide = Mathf.SmoothStep(1f, 0f, 2f * elapsed);
                GUI.DrawTexture(new Rect(0f - (mSlide * 293f), 554f, 293f, 470f), mLemurTex);
                // The talk bar rises from 300 units below its rest position as mSlide falls, so
                // the bar and the character arrive together at 0.5 seconds.
                GUI.DrawTexture(new Rect((0.5f * mScreenWidth) - 336f, 724f + (mSlide * 300f), 836f, 196f), mTalkBarTex);
                break;
            }
            // Covers 0.5 to 4 seconds, during which the greeting is shown in the talk bar.
            case eAuctionState.open when !(elapsed > 4f):
            {
                // Pins the slide at rest, since the last slide-in frame may have stopped short of
                // 0.
                mSlide = 0f;
                GUI.DrawTexture(new Rect(0f - (mSlide * 293f), 554f, 293f, 470f), mLemurTex);
                GUI.BeginGroup(new Rect(0.5f * mScreenWidth - 350f, 724f, 850f, 200f));
                GUI.DrawTexture(new Rect(14f, 0f, 836f, 196f), mTalkBarTex);
                GUI.Label(new Rect(82f, 24f, 300f, 55f), "Lemur", mTalkStyle);
                // The greeting is timed from the end of the slide-in, which is why 0.5 seconds are
                // subtracted.
                GUI.Label(new Rect(120f, 90f, 724f, 100f), Stringf.timed(mGreetMessage, elapsed - 0.5f), mTalkStyle);
                GUI.EndGroup();
                break;
            }
            // After 4 seconds the intro ends, once, and the panel takes over.
            case eAuctionState.open:
            {
                mSlide = 0f;
                // Draws the character at rest for this last intro event.
                GUI.DrawTexture(new Rect(0f, 554f, 293f, 470f), mLemurTex);
                mState = eAuctionState.search;
                mStateTime = Time.time;
                // Forced, so each visit starts with a fresh list whatever the 5-second cache
                // holds.
                OpenAuctionList(true);
                break;
            }
            // All interactive states draw the same panel; only the menu under the entry panel
            // differs.
            case eAuctionState.search:
            case eAuctionState.buy:
            case eAuctionState.sell:
            case eAuctionState.edit:
            case eAuctionState.getItem:
            case eAuctionState.getMoney:
            case eAuctionState.lose:
            case eAuctionState.noBid:
            {
                // Narrows the 3D camera to the screen left of the 754-unit panel. At a virtual
                // width of 1820 that is (1820 - 754) / 1820, about 0.59 of the screen width;
                // closing resets it to full screen.
                camera.rect = new Rect(0f, 0f, (mScreenWidth - 754f) / mScreenWidth, 1f);
                // The group anchors the 1024-wide panel at the right edge, and every rect inside
                // it is relative to the panel. At a virtual width of 1820 the panel starts at x
                // 796.
                GUI.BeginGroup(new Rect(mScreenWidth - 1024f, 0f, 1024f, 1024f));
                GUI.DrawTexture(new Rect(74f, 0f, 950f, 1024f), mWindowTex);
                if (GUI.Button(new Rect(496f, 48f, 16f, 16f), string.Empty, mUsableCheckStyle))
                {
                    // Toggling leaves mListPage and the selection as they are.
                    mUsableOnly = !mUsableOnly;
                    this.audio.PlayOneShot(mToggleSound);
                }

                if (mUsableOnly)
                {
                    // The tick is drawn over the check button at the same rect.
                    GUI.DrawTexture(new Rect(496f, 48f, 16f, 16f), (Texture)mUsableCheckStyle.active.background);
                }

                // Gil and jil totals at the top of the panel; jil is drawn at the scale
                // Guix.JilScale returns for its value.
                Guix.renderSmallNumber(740, 40, PlayerData.Gil, false, 1f);
                Guix.renderSmallNumber(920, 40, PlayerData.Jil, false, Guix.JilScale(PlayerData.Jil));
                // Drawn first in the panel so that, when nothing is selected, it selects a row
                // before the menus and lists read the selection.
                RenderAuctionEntry();
                if (mState == eAuctionState.search)
                {
                    // The search bar and its page buttons appear only on the All page and only in
                    // search state, so opening a menu hides the paging.
                    if (mPage == eAuctionPage.All) RenderSearchBar();
                }
                else if (mState == eAuctionState.buy)
                {
                    // Each menu checks mSelectAuction itself and draws nothing without it.
                    RenderBuyMenu();
                }
                else if (mState == eAuctionState.sell)
                {
                    RenderSellMenu();
                }
                else if (mState == eAuctionState.edit)
                {
                    RenderEditMenu();
                }
                else if (mState == eAuctionState.getItem)
                {
                    RenderGetItemMenu();
                }
                else if (mState == eAuctionState.getMoney)
                {
                    RenderGetMoneyMenu();
                }
                else if (mState == eAuctionState.lose)
                {
                    RenderLoseMenu();
                }
                else if (mState == eAuctionState.noBid)
                {
                    RenderNoBidMenu();
                }

                // The list for the current page is drawn after the menu.
                eAuctionPage page = mPage;
                if (page == eAuctionPage.All)
                {
                    RenderAuctionList();
                }
                else if (page == eAuctionPage.MyBuy)
                {
                    RenderMyBuyList();
                }
                else if (page == eAuctionPage.MySell)
                {
                    RenderMySellList();
                }

                // Called with true, so the tabs are live. The type dropdown image is drawn after
                // the list, so it shows over the rows.
                RenderAuctionTab(true);
                // The inventory grid is drawn at the lower right of the panel.
                RenderAuctionInventory();
                // Close resets the camera to the full screen and starts the 2.5-second close
                // sequence.
                if (GUI.Button(new Rect(181f, 0f, 57f, 52f), string.Empty, mCloseStyle))
                {
                    // Leaving the panel states stops all panel drawing from the next GUI event on.
                    mState = eAuctionState.close;
                    mStateTime = Time.time;
                    camera.rect = new Rect(0f, 0f, 1f, 1f);
                }

                // The notice stays visible until mNoticeTime passes; each action sets it 1 to 4
                // seconds ahead.
                if (!(mNoticeTime < Time.time))
                {
                    // Drawn inside the group, after the list and the inventory, so it covers them.
                    RenderNoticeBar(mNotice);
                }

                // The character image is drawn outside the group, in virtual coordinates from the
                // left of the screen.
                GUI.EndGroup();
                GUI.DrawTexture(new Rect(0f, 554f, 293f, 470f), mLemurTex);
                // The dragged icon is drawn last, so it appears over everything else on screen.
                RenderDragIcon();
                break;
            }
        }
    }

    /// <summary>
    /// Loads the page tab, sort header, type topic and refresh assets, and creates the five header
    /// hover trackers. The eleven topic textures match mSearchType values 1 to 11 in
    /// RenderAuctionTab.
    /// </summary>
    public virtual void InitAuctionTab()
    {
        mPageAllStyle = new GUIStyle();
        mPageAllStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/page_allitem_h", typeof(Texture));
        mPageMyBidStyle = new GUIStyle();
        mPageMyBidStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/page_mybid_h", typeof(Texture));
        mPageMySellStyle = new GUIStyle();
        mPageMySellStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/page_mysell_h", typeof(Texture));
        mTabItemButton = new HoverButtonClass();
        mTabLvButton = new HoverButtonClass();
        mTabBidButton = new HoverButtonClass();
        mTabBuyoutButton = new HoverButtonClass();
        mTabTimeButton = new HoverButtonClass();
        mTabItemTex = (Texture)Resources.Load("GameGui/Auction/tab_item_h", typeof(Texture));
        mTabLvTex = (Texture)Resources.Load("GameGui/Auction/tab_lv_h", typeof(Texture));
        mTabBidTex = (Texture)Resources.Load("GameGui/Auction/tab_bid_h", typeof(Texture));
        mTabBuyoutTex = (Texture)Resources.Load("GameGui/Auction/tab_buyout_h", typeof(Texture));
        mTabTimeTex = (Texture)Resources.Load("GameGui/Auction/tab_time_h", typeof(Texture));
        mSortUpTex = (Texture)Resources.Load("GameGui/Auction/sort_up", typeof(Texture));
        mSortDownTex = (Texture)Resources.Load("GameGui/Auction/sort_down", typeof(Texture));
        mTypeStyle = new GUIStyle();
        mTypeStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/tab_type_h", typeof(Texture));
        mTypeDropTex = (Texture)Resources.Load("GameGui/Auction/tab_type_d", typeof(Texture));
        mTopicWepTex = (Texture)Resources.Load("GameGui/Auction/topic_wep", typeof(Texture));
        mTopicArmTex = (Texture)Resources.Load("GameGui/Auction/topic_arm", typeof(Texture));
        mTopicAccTex = (Texture)Resources.Load("GameGui/Auction/topic_acc", typeof(Texture));
        mTopicBotTex = (Texture)Resources.Load("GameGui/Auction/topic_bot", typeof(Texture));
        mTopicTrnTex = (Texture)Resources.Load("GameGui/Auction/topic_trn", typeof(Texture));
        mTopicPetTex = (Texture)Resources.Load("GameGui/Auction/topic_pet", typeof(Texture));
        mTopicFldTex = (Texture)Resources.Load("GameGui/Auction/topic_fld", typeof(Texture));
        mTopicFodTex = (Texture)Resources.Load("GameGui/Auction/topic_fod", typeof(Texture));
        mTopicMatTex = (Texture)Resources.Load("GameGui/Auction/topic_mat", typeof(Texture));
        mTopicRcpTex = (Texture)Resources.Load("GameGui/Auction/topic_rcp", typeof(Texture));
        mTopicPinTex = (Texture)Resources.Load("GameGui/Auction/topic_pin", typeof(Texture));
        mRefreshStyle = new GUIStyle();
        mRefreshStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/tab_refresh_h", typeof(Texture));
        mRefreshTimeoutTex = (Texture)Resources.Load("GameGui/Auction/tab_timeout", typeof(Texture));
    }

    /// <summary>
    /// Draws page tabs, sort headers, the type selector and refresh. With isButton true and the
    /// dropdown closed these are live controls; otherwise only the current page tab and sort column
    /// are highlighted. Every call in this class passes true, so the highlight-only branch is what
    /// shows while the type dropdown is open.
    /// </summary>
    public virtual void RenderAuctionTab(bool isButton)
    {
        if (isButton && !mTypeDropOpen)
        {
            // The current page's tab is drawn highlighted and takes no clicks. The other tabs are
            // buttons only while no cooldown is running.
            if (mPage == eAuctionPage.All)
            {
                // Drawing the hover image directly makes the active tab look like a hovered
                // button.
                GUI.DrawTexture(new Rect(228f, 80f, 96f, 35f), (Texture)mPageAllStyle.hover.background);
            }
            else if (!(mRequestTime >= Time.time) && GUI.Button(new Rect(228f, 80f, 96f, 35f), string.Empty, mPageAllStyle))
            {
                // Not forced, so a list fetched less than 5 seconds ago is reused.
                OpenAuctionList(false);
            }

            if (mPage == eAuctionPage.MyBuy)
            {
                GUI.DrawTexture(new Rect(327f, 80f, 79f, 35f), (Texture)mPageMyBidStyle.hover.background);
            }
            else if (!(mRequestTime >= Time.time) && GUI.Button(new Rect(327f, 80f, 79f, 35f), string.Empty, mPageMyBidStyle))
            {
                OpenMyBuyList(false);
            }

            if (mPage == eAuctionPage.MySell)
            {
                GUI.DrawTexture(new Rect(407f, 80f, 81f, 35f), (Texture)mPageMySellStyle.hover.background);
            }
            else if (!(mRequestTime >= Time.time) && GUI.Button(new Rect(407f, 80f, 81f, 35f), string.Empty, mPageMySellStyle))
            {
                OpenMySellList(false);
            }

            // Sort column codes: 1 item (by aid), 2 lv, 3 bid, 4 buyout, 5 time (by date). Sign
            // gives direction, and the tab highlight uses the absolute value.
            eHoverButtonState itemState = HoverButton.newButton(mTabItemButton, new Rect(208f, 116f, 69f, 38f), 0f);
            // Each header is tracked on its own, and each is handled below with the same none,
            // hover and press pattern.
            eHoverButtonState lvState = HoverButton.newButton(mTabLvButton, new Rect(576f, 116f, 44f, 38f), 0f);
            eHoverButtonState bidState = HoverButton.newButton(mTabBidButton, new Rect(620f, 116f, 137f, 38f), 0f);
            eHoverButtonState buyoutState = HoverButton.newButton(mTabBuyoutButton, new Rect(757f, 116f, 104f, 38f), 0f);
            eHoverButtonState timeState = HoverButton.newButton(mTabTimeButton, new Rect(861f, 116f, 73f, 38f), 0f);
            // In the none state the header shows its highlight only when it is the active sort
            // column.
            if (itemState == eHoverButtonState.none)
            {
                if (Mathf.Abs(mSortType) == 1)
                {
                    GUI.DrawTexture(new Rect(208f, 116f, 69f, 38f), mTabItemTex);
                }
            }
            else if (itemState == eHoverButtonState.hover)
            {
                // Hover shows the highlight plus an arrow; the down arrow appears only while this
                // column is sorted negative.
                GUI.DrawTexture(new Rect(208f, 116f, 69f, 38f), mTabItemTex);
                if (mSortType == -1)
                {
                    GUI.DrawTexture(new Rect(235f, 112f, 24f, 48f), mSortDownTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(235f, 112f, 24f, 48f), mSortUpTex);
                }
            }
            else if (itemState == eHoverButtonState.press)
            {
                // Pressing a column that is already the active positive sort flips it negative.
                // Any other press sets that column positive: from 3, pressing Bid gives -3, and
                // pressing Lv gives 2.
                mSortType = ((mSortType != 1) ? 1 : -1);
                // SortList also sorts the other three lists and clears the selection, so the entry
                // panel then selects the first row of the page.
                SortList(mSortType);
                this.audio.PlayOneShot(mShuffleSound);
            }

            if (lvState == eHoverButtonState.none)
            {
                if (Mathf.Abs(mSortType) == 2)
                {
                    GUI.DrawTexture(new Rect(576f, 116f, 44f, 38f), mTabLvTex);
                }
            }
            else if (lvState == eHoverButtonState.hover)
            {
                GUI.DrawTexture(new Rect(576f, 116f, 44f, 38f), mTabLvTex);
                if (mSortType == -2)
                {
                    GUI.DrawTexture(new Rect(585f, 112f, 24f, 48f), mSortDownTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(585f, 112f, 24f, 48f), mSortUpTex);
                }
            }
            else if (lvState == eHoverButtonState.press)
            {
                // Same toggle as the item column: from 2 the next press gives -2, and from any
                // other code it gives 2.
                mSortType = ((mSortType != 2) ? 2 : -2);
                SortList(mSortType);
                this.audio.PlayOneShot(mShuffleSound);
            }

            if (bidState == eHoverButtonState.none)
            {
                if (Mathf.Abs(mSortType) == 3)
                {
                    GUI.DrawTexture(new Rect(620f, 116f, 137f, 38f), mTabBidTex);
                }
            }
            else if (bidState == eHoverButtonState.hover)
            {
                GUI.DrawTexture(new Rect(620f, 116f, 137f, 38f), mTabBidTex);
                if (mSortType == -3)
                {
                    GUI.DrawTexture(new Rect(668f, 112f, 24f, 48f), mSortDownTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(668f, 112f, 24f, 48f), mSortUpTex);
                }
            }
            else if (bidState == eHoverButtonState.press)
            {
                // For example, from -3 a press gives 3, since only exactly 3 flips to negative.
                mSortType = ((mSortType != 3) ? 3 : -3);
                SortList(mSortType);
                this.audio.PlayOneShot(mShuffleSound);
            }

            if (buyoutState == eHoverButtonState.none)
            {
                if (Mathf.Abs(mSortType) == 4)
                {
                    GUI.DrawTexture(new Rect(757f, 116f, 104f, 38f), mTabBuyoutTex);
                }
            }
            else if (buyoutState == eHoverButtonState.hover)
            {
                GUI.DrawTexture(new Rect(757f, 116f, 104f, 38f), mTabBuyoutTex);
                if (mSortType == -4)
                {
                    GUI.DrawTexture(new Rect(796f, 112f, 24f, 48f), mSortDownTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(796f, 112f, 24f, 48f), mSortUpTex);
                }
            }
            else if (buyoutState == eHoverButtonState.press)
            {
                mSortType = ((mSortType != 4) ? 4 : -4);
                SortList(mSortType);
                this.audio.PlayOneShot(mShuffleSound);
            }

            if (timeState == eHoverButtonState.none)
            {
                if (Mathf.Abs(mSortType) == 5)
                {
                    GUI.DrawTexture(new Rect(861f, 116f, 73f, 38f), mTabTimeTex);
                }
            }
            else if (timeState == eHoverButtonState.hover)
            {
                GUI.DrawTexture(new Rect(861f, 116f, 73f, 38f), mTabTimeTex);
                if (mSortType == -5)
                {
                    GUI.DrawTexture(new Rect(884f, 112f, 24f, 48f), mSortDownTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(884f, 112f, 24f, 48f), mSortUpTex);
                }
            }
            else if (timeState == eHoverButtonState.press)
            {
                mSortType = ((mSortType != 5) ? 5 : -5);
                SortList(mSortType);
                this.audio.PlayOneShot(mShuffleSound);
            }

            // Refresh is replaced by a timeout image while a request cooldown is running.
            if (!(mRequestTime >= Time.time))
            {
                // Refresh is a request button too, so it is shown only outside the cooldown.
                if (GUI.Button(new Rect(406f, 121f, 94f, 30f), string.Empty, mRefreshStyle))
                {
                    this.audio.PlayOneShot(mShuffleSound);
                    eAuctionPage page = mPage;
                    if (page == eAuctionPage.All)
                    {
                        // Refresh asks again for the current page's list with the current text,
                        // type and sort. Each coroutine sets that list to null and starts a
                        // 2-second cooldown.
                        StartCoroutine_Auto(AuctionUpdate(mSearchText, mSearchType, mSortType));
                    }
                    else if (page == eAuctionPage.MyBuy)
                    {
                        StartCoroutine_Auto(AuctionUpdateBuy());
                    }
                    else if (page == eAuctionPage.MySell)
                    {
                        StartCoroutine_Auto(AuctionUpdateSell());
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(406f, 121f, 94f, 30f), mRefreshTimeoutTex);
            }
        }
        else
        {
            // Highlight-only branch: no buttons are drawn, so tabs and headers take no input.
            if (mPage == eAuctionPage.All)
            {
                GUI.DrawTexture(new Rect(228f, 80f, 96f, 35f), (Texture)mPageAllStyle.hover.background);
            }

            if (mPage == eAuctionPage.MyBuy)
            {
                GUI.DrawTexture(new Rect(327f, 80f, 79f, 35f), (Texture)mPageMyBidStyle.hover.background);
            }

            if (mPage == eAuctionPage.MySell)
            {
                GUI.DrawTexture(new Rect(406f, 80f, 81f, 35f), (Texture)mPageMySellStyle.hover.background);
            }

            if (Mathf.Abs(mSortType) == 1)
            {
                GUI.DrawTexture(new Rect(208f, 116f, 69f, 38f), mTabItemTex);
            }

            if (Mathf.Abs(mSortType) == 2)
            {
                GUI.DrawTexture(new Rect(575f, 116f, 44f, 38f), mTabLvTex);
            }

            if (Mathf.Abs(mSortType) == 3)
            {
                GUI.DrawTexture(new Rect(620f, 116f, 137f, 38f), mTabBidTex);
            }

            if (Mathf.Abs(mSortType) == 4)
            {
                GUI.DrawTexture(new Rect(757f, 116f, 104f, 38f), mTabBuyoutTex);
            }

            if (Mathf.Abs(mSortType) == 5)
            {
                GUI.DrawTexture(new Rect(861f, 116f, 73f, 38f), mTabTimeTex);
            }
        }

        // The topic image for the chosen type covers the type header. Types 0, 12 and 13 have no
        // image, so the plain header shows for them.
        int searchType = mSearchType;
        if (searchType == 1)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicWepTex);
        }
        else if (searchType == 2)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicArmTex);
        }
        else if (searchType == 3)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicAccTex);
        }
        else if (searchType == 4)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicBotTex);
        }
        else if (searchType == 5)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicTrnTex);
        }
        else if (searchType == 6)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicPetTex);
        }
        else if (searchType == 7)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicFldTex);
        }
        else if (searchType == 8)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicFodTex);
        }
        else if (searchType == 9)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicMatTex);
        }
        else if (searchType == 10)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicRcpTex);
        }
        else if (searchType == 11)
        {
            GUI.DrawTexture(new Rect(504f, 116f, 71f, 38f), mTopicPinTex);
        }

        // The non-button variant draws highlights only and forces the dropdown closed.
        if (!isButton)
        {
            mTypeDropOpen = false;
            return;
        }

        // With the dropdown closed, the type header is a button; during a cooldown it shows its
        // highlight without taking input.
        if (!mTypeDropOpen)
        {
            if (!(mRequestTime >= Time.time))
            {
                if (GUI.Button(new Rect(500f, 116f, 73f, 37f), string.Empty, mTypeStyle))
                {
                    // Opening only sets the flag; the list itself is drawn from the next GUI event
                    // on.
                    mTypeDropOpen = true;
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(500f, 116f, 73f, 37f), (Texture)mTypeStyle.hover.background);
            }
        }
        else
        {
            // Open dropdown: one 20-unit-high button per type, 22 units apart starting at y 160,
            // so row 13 starts at y 446.
            GUI.DrawTexture(new Rect(470f, 155f, 107f, 270f), mTypeDropTex);
            // Type dropdown rows 0..13 at a 22-unit pitch; row 0 is "all".
            for (int i = 0; i <= 13; i++)
            {
                // The labels are fixed English text, and the leading spaces indent them inside
                // each row.
                string text = string.Empty;
                int type = i;
                if (type == 0)
                {
                    text = "   all";
                }
                else if (type == 1)
                {
                    text = "   weapon";
                }
                else if (type == 2)
                {
                    text = "   armor";
                }
                else if (type == 3)
                {
                    text = "   accessory";
                }
                else if (type == 4)
                {
                    text = "   shoe";
                }
                else if (type == 5)
                {
                    text = "   trinket";
                }
                else if (type == 6)
                {
                    text = "   pet";
                }
                else if (type == 7)
                {
                    text = "   field";
                }
                else if (type == 8)
                {
                    text = "   food";
                }
                else if (type == 9)
                {
                    text = "   material";
                }
                else if (type == 10)
                {
                    text = "   recipe";
                }
                else if (type == 11)
                {
                    text = "   pin";
                }
                else if (type == 12)
                {
                    text = "   key";
                }
                else if (type == 13)
                {
                    text = "   mount";
                }

                // A click picks the row under the pointer and stores its index as the new type.
                if (GUI.Button(new Rect(471f, 160 + (i * 22), 105f, 20f), text, mDropStyle))
                {
                    // Re-picking the current type only closes the dropdown. A new type refetches
                    // with search text "0".
                    if (mSearchType != i)
                    {
                        // The new type is stored before the request, so the topic image changes at
                        // once.
                        mSearchType = i;
                        StartCoroutine_Auto(AuctionUpdate("0", mSearchType, mSortType));
                    }

                    // Any row click closes the list and plays the shuffle sound, including a click
                    // on the type already chosen.
                    mTypeDropOpen = false;
                    this.audio.PlayOneShot(mShuffleSound);
                }
            }

            // Any mouse release closes the dropdown, including one on a row after its click is
            // handled.
            if (Event.current.type == EventType.MouseUp)
            {
                mTypeDropOpen = false;
            }
        }
    }

    /// <summary>
    /// Sets the four cached lists to null, creates the ten row trackers and loads the row fonts,
    /// status icons and star images. With the lists null, each page shows its waiting notice until
    /// its first reply.
    /// </summary>
    public virtual void InitAuctionList()
    {
        mAuctionList = null;
        mUsableList = null;
        mMyBuyList = null;
        mMySellList = null;
        // Ten trackers, one per row on a page.
        mListButtons = new HoverButtonClass[10];
        for (int i = 0; i < 10; i++)
        {
            mListButtons[i] = new HoverButtonClass();
        }

        mListRowStyle = new GUIStyle();
        mListRowStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/auction_list_h", typeof(Texture));
        mListNameStyle = new GUIStyle();
        mListNameStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        mListNameStyle.normal.textColor = new Color(0f, 0f, 0f, 1f);
        mListNameStyle.alignment = TextAnchor.MiddleLeft;
        mListSellerStyle = new GUIStyle();
        mListSellerStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28", typeof(Font));
        mListSellerStyle.normal.textColor = new Color(0.28f, 0.4f, 0.5f, 1f);
        mListSellerStyle.alignment = TextAnchor.MiddleLeft;
        mListPriceStyle = new GUIStyle();
        mListPriceStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        mListPriceStyle.normal.textColor = new Color(0.16f, 0.27f, 0.42f, 1f);
        mListPriceStyle.alignment = TextAnchor.MiddleRight;
        mListLvStyle = new GUIStyle();
        mListLvStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        mListLvStyle.normal.textColor = new Color(0.16f, 0.42f, 0.31f, 1f);
        mListLvStyle.alignment = TextAnchor.MiddleRight;
        // Level style used when the item's level is above the current character's level.
        mListLvHighStyle = new GUIStyle();
        mListLvHighStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        mListLvHighStyle.normal.textColor = new Color(0.5f, 0.21f, 0.16f, 1f);
        mListLvHighStyle.alignment = TextAnchor.MiddleRight;
        // Overlays for finished rows on the personal pages: won and lost on the bids page, sold
        // and unsold on the sales page.
        mIconWonTex = (Texture)Resources.Load("GameGui/Auction/icon_won", typeof(Texture));
        mIconLoseTex = (Texture)Resources.Load("GameGui/Auction/icon_lose", typeof(Texture));
        mIconSoldTex = (Texture)Resources.Load("GameGui/Auction/icon_sold", typeof(Texture));
        mIconNoBidTex = (Texture)Resources.Load("GameGui/Auction/icon_nobid", typeof(Texture));
        // Star images that mark bid status in the star column.
        mStarNoneTex = (Texture)Resources.Load("GameGui/Auction/star_none", typeof(Texture));
        mStarHighBidTex = (Texture)Resources.Load("GameGui/Auction/star_highbid", typeof(Texture));
        mStarOutBidTex = (Texture)Resources.Load("GameGui/Auction/star_outbid", typeof(Texture));
        mStarBidTex = (Texture)Resources.Load("GameGui/Auction/star_bid", typeof(Texture));
        mStarNoBidTex = (Texture)Resources.Load("GameGui/Auction/star_nobid", typeof(Texture));
    }

    /// <summary>
    /// Switches to the All page at its first page with nothing selected, and fetches only when
    /// forced, never fetched, or older than 5 seconds.
    /// </summary>
    public virtual void OpenAuctionList(bool forceUpdate)
    {
        mPage = eAuctionPage.All;
        // Also leaves any menu that was open.
        mState = eAuctionState.search;
        mListPage = 0;
        // The old selection is cleared so that the entry panel selects again from the page now
        // shown.
        ResetSelectItem();
        // Reuses the cached list if it was fetched less than 5 seconds ago, unless forceUpdate is
        // set or nothing has been fetched yet.
        if (forceUpdate || mAuctionList == null || !(mAuctionListTime + 5f >= Time.time))
        {
            // Stamped when the request starts; onAuctionUpdate stamps it again when the reply
            // arrives.
            mAuctionListTime = Time.time;
            // Sends the stored search text, type and sort.
            StartCoroutine_Auto(AuctionUpdate(mSearchText, mSearchType, mSortType));
        }
    }

    /// <summary>
    /// Draws the All page: the waiting notice while the list is null, a short empty notice, the
    /// usable subset when filtered, or up to ten rows of the current page with selection, columns,
    /// badges and a hover tooltip.
    /// </summary>
    public virtual void RenderAuctionList()
    {
        if (mAuctionList == null)
        {
            // Null means a request is still pending.
            RenderNoticeBar(Language.getMessage("AuctionGui", 1000));
            return;
        }

        // An empty result shows its notice only during the first second after the response
        // arrives, then the list area stays blank.
        if (mAuctionList.Length < 1)
        {
            // For example, a reply at 10.0 shows the notice until Time.time passes 11.0.
            if (!(mAuctionListTime <= Time.time - 1f))
            {
                RenderNoticeBar(Language.getMessage("AuctionGui", -1000));
            }

            // Returns before the row loop, so an empty list draws no rows and no tooltip.
            return;
        }

        // With the usable filter on, rows come from mUsableList with the same layout and the same
        // 10-row paging.
        if (mUsableOnly)
        {
            RenderUsableList();
            return;
        }

        // Index on this page of the hovered row, or -1. The tooltip is drawn after all the rows,
        // so later rows cannot cover it.
        int usable = -1;
        // Icon of the hovered row, passed to the tooltip.
        Texture texture = null;
        // Pages hold 10 rows. Row i on page p shows element p * 10 + i, and the last page shows
        // only what is left: with 23 items, page 2 draws Min(10, 23 - 20) = 3 rows.
        for (int i = 0; i < Mathf.Min(10, mAuctionList.Length - mListPage * 10); i++)
        {
            // mSelectIndex encodes what is selected: 0 means nothing, 20..49 is inventory slot
            // index + 20, and 100 or more is list element index + 100. Every reader subtracts the
            // matching offset.
            if (mSelectIndex == i + mListPage * 10 + 100)
            {
                // The selected row is drawn highlighted and is not a button, so clicking it again
                // does nothing.
                GUI.DrawTexture(new Rect(200f, (float)157 + i * 51, 305f, 50f), (Texture)mListRowStyle.hover.background);
            }
            else if (GUI.Button(new Rect(200f, (float)157 + i * 51, 305f, 50f), string.Empty, mListRowStyle))
            {
                // Clicking a row also leaves any open menu by returning to search.
                mState = eAuctionState.search;
                mSelectIndex = i + mListPage * 10 + 100;
                // Selection keeps both the auction row and the catalogue data looked up by item
                // name. The entry panel reads names and descriptions from mSelectItem and prices
                // from mSelectAuction.
                mSelectItem = ItemData.getItemData(mAuctionList[i + mListPage * 10].name);
                mSelectAuction = mAuctionList[i + mListPage * 10];
            }

            // Icons may be missing; the Unity object test also treats a destroyed texture as
            // absent.
            if ((bool)(UnityEngine.Object)mAuctionList[i + mListPage * 10].icon)
            {
                GUI.DrawTexture(new Rect(200f, (float)150 + i * 51, 64f, 64f), mAuctionList[i + mListPage * 10].icon);
            }

            // Row layout: name and seller stacked at the left, then type, level, bid, star, buyout
            // and time columns at fixed x positions, 51 units per row.
            GUI.Label(new Rect(270f, (float)150 + i * 51, 200f, 40f), mAuctionList[i + mListPage * 10].displayname, mListNameStyle);
            GUI.Label(new Rect(285f, (float)175 + i * 51, 200f, 30f), "seller: " + mAuctionList[i + mListPage * 10].seller, mListSellerStyle);
            // The type column shows the three-letter code set by the update handler.
            GUI.Label(new Rect(518f, (float)158 + i * 51, 200f, 40f), mAuctionList[i + mListPage * 10].type, mListNameStyle);
            // Level 0 shows a dash, and a level above the current character's level uses the high
            // style.
            if (mAuctionList[i + mListPage * 10].lv == 0)
            {
                GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), "-", mListLvStyle);
            }
            else if (mAuctionList[i + mListPage * 10].lv <= CharacterData.current.lv)
            {
                GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), string.Empty + mAuctionList[i + mListPage * 10].lv, mListLvStyle);
            }
            else
            {
                GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), string.Empty + mAuctionList[i + mListPage * 10].lv, mListLvHighStyle);
            }

            // Prices are shown as whole numbers with a g suffix.
            GUI.Label(new Rect(610f, (float)158 + i * 51, 100f, 40f), mAuctionList[i + mListPage * 10].bid + "g", mListPriceStyle);
            // Star column: your own high bid first; otherwise, for your own listing, whether
            // anyone has bid yet.
            if (mAuctionList[i + mListPage * 10].buyerID == PlayerData.UID)
            {
                GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarHighBidTex);
            }
            else if (mAuctionList[i + mListPage * 10].sellerID == PlayerData.UID)
            {
                // For your own listing the star shows whether anyone has bid; rows that are
                // neither your high bid nor your listing get no star.
                if (mAuctionList[i + mListPage * 10].buyerID != 0)
                {
                    GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarBidTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarNoBidTex);
                }
            }

            GUI.Label(new Rect(758f, (float)158 + i * 51, 80f, 40f), mAuctionList[i + mListPage * 10].buyout + "g", mListPriceStyle);
            // Remaining minutes are the server's minutes at fetch time minus the minutes elapsed
            // since mAuctionListTime. A row fetched with 30 minutes left shows 20m about ten
            // minutes later.
            GUI.Label(new Rect(822f, (float)158 + i * 51, 100f, 40f), getDisplayTime(mAuctionList[i + mListPage * 10].date - Math.div(Time.time - mAuctionListTime, 60f)), mListPriceStyle);
            // Hover tracking uses its own rect starting at y 150, 7 units above the click row at
            // 157.
            eHoverButtonState state = HoverButton.newButton(mListButtons[i], new Rect(200f, (float)150 + i * 51, 305f, 50f), 0f);
            if (state == eHoverButtonState.hover)
            {
                usable = i;
                texture = mAuctionList[i + mListPage * 10].icon;
            }
        }

        // Badges are drawn in a second pass so that they lie over every row's icon.
        for (int i = 0; i < Mathf.Min(10, mAuctionList.Length - mListPage * 10); i++)
        {
            // Stack counts take priority over the new/used badge; only single items of gear-like
            // types get a badge.
            if (mAuctionList[i + mListPage * 10].num > 1)
            {
                // The count bubble sits at the lower right of the icon.
                GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemBubbleTex);
                GUI.Label(new Rect(234f, (float)150 + i * 51 + 32, 32f, 32f), string.Empty + mAuctionList[i + mListPage * 10].num, mBubbleStyle);
                continue;
            }

            // The type codes checked here come from the gear letters w, a, c, b, t and p in the
            // update handlers.
            if (mAuctionList[i + mListPage * 10].type == "wep" || mAuctionList[i + mListPage * 10].type == "arm" || mAuctionList[i + mListPage * 10].type == "acc" || mAuctionList[i + mListPage * 10].type == "sho" || mAuctionList[i + mListPage * 10].type == "trn" || mAuctionList[i + mListPage * 10].type == "pet")
            {
                // Owner 0 marks an unowned item as new. An owner other than the current character
                // marks it used, and your own items get no badge.
                if (mAuctionList[i + mListPage * 10].owner == 0)
                {
                    GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemNewTex);
                }
                else if (mAuctionList[i + mListPage * 10].owner != CharacterData.current.CID)
                {
                    GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemUsedTex);
                }
            }
        }

        // Tooltips are suppressed while an icon is being dragged.
        if (mDragCommand == 0 && usable != -1)
        {
            // The tooltip is anchored at the panel's left edge, at the hovered row's y.
            InventoryClass inventory = mAuctionList[usable + mListPage * 10].getInventory();
            Guix.renderItemToolTip(0, 150 + usable * 51, inventory, texture);
        }
    }

    /// <summary>
    /// Draws the filtered rows the same way RenderAuctionList draws the main list, but from
    /// mUsableList. Selection indices point into this array, and the time column counts down from
    /// mAuctionListTime.
    /// </summary>
    public virtual void RenderUsableList()
    {
        int usable = -1;
        Texture texture = null;
        // This is only reached when mAuctionList has at least one row, and onAuctionUpdate always
        // builds mUsableList in that case, so the array is set here.
        for (int i = 0; i < Mathf.Min(10, mUsableList.Length - mListPage * 10); i++)
        {
            if (mSelectIndex == i + mListPage * 10 + 100)
            {
                GUI.DrawTexture(new Rect(200f, (float)157 + i * 51, 305f, 50f), (Texture)mListRowStyle.hover.background);
            }
            else if (GUI.Button(new Rect(200f, (float)157 + i * 51, 305f, 50f), string.Empty, mListRowStyle))
            {
                mState = eAuctionState.search;
                // Same index encoding as the main list, but the number refers to a position in
                // mUsableList.
                mSelectIndex = i + mListPage * 10 + 100;
                mSelectItem = ItemData.getItemData(mUsableList[i + mListPage * 10].name);
                mSelectAuction = mUsableList[i + mListPage * 10];
            }

            if ((bool)(UnityEngine.Object)mUsableList[i + mListPage * 10].icon)
            {
                GUI.DrawTexture(new Rect(200f, (float)150 + i * 51, 64f, 64f), mUsableList[i + mListPage * 10].icon);
            }

            GUI.Label(new Rect(270f, (float)150 + i * 51, 200f, 40f), mUsableList[i + mListPage * 10].displayname, mListNameStyle);
            GUI.Label(new Rect(285f, (float)175 + i * 51, 200f, 30f), "seller: " + mUsableList[i + mListPage * 10].seller, mListSellerStyle);
            GUI.Label(new Rect(518f, (float)158 + i * 51, 200f, 40f), mUsableList[i + mListPage * 10].type, mListNameStyle);
            if (mUsableList[i + mListPage * 10].lv == 0)
            {
                GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), "-", mListLvStyle);
            }
            else if (mUsableList[i + mListPage * 10].lv <= CharacterData.current.lv)
            {
                GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), string.Empty + mUsableList[i + mListPage * 10].lv, mListLvStyle);
            }
            else
            {
                GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), string.Empty + mUsableList[i + mListPage * 10].lv, mListLvHighStyle);
            }

            GUI.Label(new Rect(610f, (float)158 + i * 51, 100f, 40f), mUsableList[i + mListPage * 10].bid + "g", mListPriceStyle);
            if (mUsableList[i + mListPage * 10].buyerID == PlayerData.UID)
            {
                GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarHighBidTex);
            }
            else if (mUsableList[i + mListPage * 10].sellerID == PlayerData.UID)
            {
                if (mUsableList[i + mListPage * 10].buyerID != 0)
                {
                    GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarBidTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarNoBidTex);
                }
            }

            GUI.Label(new Rect(758f, (float)158 + i * 51, 80f, 40f), mUsableList[i + mListPage * 10].buyout + "g", mListPriceStyle);
            // The rows come from the All reply, so their countdown uses its fetch time.
            GUI.Label(new Rect(822f, (float)158 + i * 51, 100f, 40f), getDisplayTime(mUsableList[i + mListPage * 10].date - Math.div(Time.time - mAuctionListTime, 60f)), mListPriceStyle);
            eHoverButtonState state = HoverButton.newButton(mListButtons[i], new Rect(200f, (float)150 + i * 51, 305f, 50f), 0f);
            if (state == eHoverButtonState.hover)
            {
                usable = i;
                texture = mUsableList[i + mListPage * 10].icon;
            }
        }

        for (int i = 0; i < Mathf.Min(10, mUsableList.Length - mListPage * 10); i++)
        {
            if (mUsableList[i + mListPage * 10].num > 1)
            {
                GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemBubbleTex);
                GUI.Label(new Rect(234f, (float)150 + i * 51 + 32, 32f, 32f), string.Empty + mUsableList[i + mListPage * 10].num, mBubbleStyle);
                continue;
            }

            if (mUsableList[i + mListPage * 10].type == "wep" || mUsableList[i + mListPage * 10].type == "arm" || mUsableList[i + mListPage * 10].type == "acc" || mUsableList[i + mListPage * 10].type == "sho" || mUsableList[i + mListPage * 10].type == "trn" || mUsableList[i + mListPage * 10].type == "pet")
            {
                if (mUsableList[i + mListPage * 10].owner == 0)
                {
                    GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemNewTex);
                }
                else if (mUsableList[i + mListPage * 10].owner != CharacterData.current.CID)
                {
                    GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemUsedTex);
                }
            }
        }

        if (mDragCommand == 0 && usable != -1)
        {
            InventoryClass inventory = mUsableList[usable + mListPage * 10].getInventory();
            Guix.renderItemToolTip(0, 150 + usable * 51, inventory, texture);
        }
    }

    /// <summary>
    /// Switches to the bids page with nothing selected, and fetches when forced, never loaded, or
    /// older than 5 seconds.
    /// </summary>
    public virtual void OpenMyBuyList(bool forceUpdate)
    {
        mPage = eAuctionPage.MyBuy;
        mState = eAuctionState.search;
        mListPage = 0;
        ResetSelectItem();
        if (forceUpdate || mMyBuyList == null || !(mMyBuyListTime + 5f >= Time.time))
        {
            mMyBuyListTime = Time.time;
            // StartCoroutine runs AuctionUpdateBuy up to its first yield straight away, so
            // mMyBuyList is already null when this method returns.
            StartCoroutine_Auto(AuctionUpdateBuy());
        }
    }

    /// <summary>
    /// Draws up to ten of the player's bids from the start of the array. A click selects the row
    /// and opens the menu its status calls for at once, and finished rows get a won or lost
    /// overlay.
    /// </summary>
    public virtual void RenderMyBuyList()
    {
        // There is no empty-result notice here; an empty array simply draws no rows.
        if (mMyBuyList == null)
        {
            RenderNoticeBar(Language.getMessage("AuctionGui", 1000));
        }
        else
        {
            int usable = -1;
            Texture texture = null;
            // Rows come from the start of the array, because this page has no search bar and so no
            // paging.
            for (int i = 0; i < Mathf.Min(10, mMyBuyList.Length); i++)
            {
                // Selection here is the row number plus 100, with no page offset.
                if (mSelectIndex == i + 100)
                {
                    GUI.DrawTexture(new Rect(200f, (float)157 + i * 51, 305f, 50f), (Texture)mListRowStyle.hover.background);
                }
                else if (GUI.Button(new Rect(200f, (float)157 + i * 51, 305f, 50f), string.Empty, mListRowStyle))
                {
                    // The state is not set to search here, because each of the Open calls below
                    // sets it.
                    mSelectIndex = i + 100;
                    mSelectItem = ItemData.getItemData(mMyBuyList[i].name);
                    mSelectAuction = mMyBuyList[i];
                    // A date of 0 marks a finished auction. The winner goes to the collect-item
                    // menu, any other bidder to the lose menu, and live auctions open the buy
                    // menu.
                    if (mMyBuyList[i].date == 0)
                    {
                        // For example, a finished row whose buyer is your UID opens the
                        // collect-item menu, and a finished row with any other buyer opens the
                        // lose menu.
                        if (mMyBuyList[i].buyerID == PlayerData.UID)
                        {
                            OpenGetItemMenu();
                        }
                        else
                        {
                            OpenLoseMenu();
                        }
                    }
                    else
                    {
                        // A live auction opens the buy menu, with its bid and buyout buttons.
                        OpenBuyMenu();
                    }
                }

                if ((bool)(UnityEngine.Object)mMyBuyList[i].icon)
                {
                    GUI.DrawTexture(new Rect(200f, (float)150 + i * 51, 64f, 64f), mMyBuyList[i].icon);
                }

                // Finished rows get a won or lost overlay over the icon.
                if (mMyBuyList[i].date == 0)
                {
                    if (mMyBuyList[i].buyerID == PlayerData.UID)
                    {
                        GUI.DrawTexture(new Rect(200f, (float)157 + i * 51, 60f, 51f), mIconWonTex);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(200f, (float)157 + i * 51, 60f, 51f), mIconLoseTex);
                    }
                }

                GUI.Label(new Rect(270f, (float)150 + i * 51, 200f, 40f), mMyBuyList[i].displayname, mListNameStyle);
                GUI.Label(new Rect(285f, (float)175 + i * 51, 200f, 30f), "seller: " + mMyBuyList[i].seller, mListSellerStyle);
                GUI.Label(new Rect(518f, (float)158 + i * 51, 200f, 40f), mMyBuyList[i].type, mListNameStyle);
                if (mMyBuyList[i].lv == 0)
                {
                    GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), "-", mListLvStyle);
                }
                else if (mMyBuyList[i].lv <= CharacterData.current.lv)
                {
                    GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), string.Empty + mMyBuyList[i].lv, mListLvStyle);
                }
                else
                {
                    GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), string.Empty + mMyBuyList[i].lv, mListLvHighStyle);
                }

                GUI.Label(new Rect(610f, (float)158 + i * 51, 100f, 40f), mMyBuyList[i].bid + "g", mListPriceStyle);
                // Every star on this page is either your high bid or someone else's.
                if (mMyBuyList[i].buyerID == PlayerData.UID)
                {
                    GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarHighBidTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarOutBidTex);
                }

                GUI.Label(new Rect(758f, (float)158 + i * 51, 80f, 40f), mMyBuyList[i].buyout + "g", mListPriceStyle);
                GUI.Label(new Rect(822f, (float)158 + i * 51, 100f, 40f), getDisplayTime(mMyBuyList[i].date - Math.div(Time.time - mMyBuyListTime, 60f)), mListPriceStyle);
                eHoverButtonState state = HoverButton.newButton(mListButtons[i], new Rect(200f, (float)150 + i * 51, 305f, 50f), 0f);
                if (state == eHoverButtonState.hover)
                {
                    usable = i;
                    texture = mMyBuyList[i + mListPage * 10].icon;
                }
            }

            for (int i = 0; i < Mathf.Min(10, mMyBuyList.Length - mListPage * 10); i++)
            {
                if (mMyBuyList[i].num > 1)
                {
                    GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemBubbleTex);
                    GUI.Label(new Rect(234f, (float)150 + i * 51 + 32, 32f, 32f), string.Empty + mMyBuyList[i].num, mBubbleStyle);
                    continue;
                }

                if (mMyBuyList[i].type == "wep" || mMyBuyList[i].type == "arm" || mMyBuyList[i].type == "acc" || mMyBuyList[i].type == "sho" || mMyBuyList[i].type == "trn" || mMyBuyList[i].type == "pet")
                {
                    if (mMyBuyList[i].owner == 0)
                    {
                        GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemNewTex);
                    }
                    else if (mMyBuyList[i].owner != CharacterData.current.CID)
                    {
                        GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemUsedTex);
                    }
                }
            }

            if (mDragCommand == 0 && usable != -1)
            {
                InventoryClass inventory = mMyBuyList[usable + mListPage * 10].getInventory();
                Guix.renderItemToolTip(0, 150 + usable * 51, inventory, texture);
            }
        }
    }

    /// <summary>
    /// Switches to the sales page with nothing selected, and fetches when forced, never loaded, or
    /// older than 5 seconds.
    /// </summary>
    public virtual void OpenMySellList(bool forceUpdate)
    {
        mPage = eAuctionPage.MySell;
        mState = eAuctionState.search;
        mListPage = 0;
        ResetSelectItem();
        if (forceUpdate || mMySellList == null || !(mMySellListTime + 5f >= Time.time))
        {
            mMySellListTime = Time.time;
            StartCoroutine_Auto(AuctionUpdateSell());
        }
    }

    /// <summary>
    /// Draws up to ten of the player's listings. Finished rows carry sold or unsold overlays, and a
    /// click opens the collect-money, retrieve or edit menu at once.
    /// </summary>
    public virtual void RenderMySellList()
    {
        if (mMySellList == null)
        {
            RenderNoticeBar(Language.getMessage("AuctionGui", 1000));
            return;
        }

        // The same one-second empty notice as on the All page, timed from the sales list's fetch
        // time.
        if (mMySellList.Length < 1)
        {
            if (!(mMySellListTime <= Time.time - 1f))
            {
                RenderNoticeBar("No item found");
            }

            return;
        }

        int usable = -1;
        Texture texture = null;
        for (int i = 0; i < Mathf.Min(10, mMySellList.Length); i++)
        {
            if (mSelectIndex == i + 100)
            {
                GUI.DrawTexture(new Rect(200f, (float)157 + i * 51, 305f, 50f), (Texture)mListRowStyle.hover.background);
            }
            else if (GUI.Button(new Rect(200f, (float)157 + i * 51, 305f, 50f), string.Empty, mListRowStyle))
            {
                // Unlike the bids page, the state is set to search first, and then one of the Open
                // calls below changes it.
                mState = eAuctionState.search;
                mSelectIndex = i + 100;
                mSelectAuction = mMySellList[i];
                mSelectItem = ItemData.getItemData(mMySellList[i].name);
                // For your own finished listings, having a buyer means proceeds are waiting; no
                // buyer means the item can be retrieved.
                if (mMySellList[i].date == 0)
                {
                    // For example, a finished listing whose buyer is 42 opens collect-money, and
                    // one whose buyer is 0 opens retrieve.
                    if (mMySellList[i].buyerID != 0)
                    {
                        OpenGetMoneyMenu();
                    }
                    else
                    {
                        OpenNoBidMenu();
                    }
                }
                else
                {
                    // Live listings open the edit menu, with its end and cancel buttons.
                    OpenEditMenu();
                }
            }

            if ((bool)(UnityEngine.Object)mMySellList[i].icon)
            {
                GUI.DrawTexture(new Rect(200f, (float)150 + i * 51, 64f, 64f), mMySellList[i].icon);
            }

            if (mMySellList[i].date == 0)
            {
                if (mMySellList[i].buyerID != 0)
                {
                    GUI.DrawTexture(new Rect(200f, (float)157 + i * 51, 60f, 51f), mIconSoldTex);
                }
                else
                {
                    GUI.DrawTexture(new Rect(200f, (float)157 + i * 51, 60f, 51f), mIconNoBidTex);
                }
            }

            GUI.Label(new Rect(270f, (float)150 + i * 51, 200f, 40f), mMySellList[i].displayname, mListNameStyle);
            GUI.Label(new Rect(285f, (float)175 + i * 51, 200f, 30f), "seller: " + mMySellList[i].seller, mListSellerStyle);
            GUI.Label(new Rect(518f, (float)158 + i * 51, 200f, 40f), mMySellList[i].type, mListNameStyle);
            if (mMySellList[i].lv == 0)
            {
                GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), "-", mListLvStyle);
            }
            else if (mMySellList[i].lv <= CharacterData.current.lv)
            {
                GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), string.Empty + mMySellList[i].lv, mListLvStyle);
            }
            else
            {
                GUI.Label(new Rect(565f, (float)158 + i * 51, 40f, 40f), string.Empty + mMySellList[i].lv, mListLvHighStyle);
            }

            GUI.Label(new Rect(610f, (float)158 + i * 51, 100f, 40f), mMySellList[i].bid + "g", mListPriceStyle);
            // The stars here only show whether anyone has bid on your listing.
            if (mMySellList[i].buyerID != 0)
            {
                GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarBidTex);
            }
            else
            {
                GUI.DrawTexture(new Rect(716f, (float)166 + i * 51, 38f, 30f), mStarNoBidTex);
            }

            GUI.Label(new Rect(758f, (float)158 + i * 51, 80f, 40f), mMySellList[i].buyout + "g", mListPriceStyle);
            GUI.Label(new Rect(822f, (float)158 + i * 51, 100f, 40f), getDisplayTime(mMySellList[i].date - Math.div(Time.time - mMySellListTime, 60f)), mListPriceStyle);
            // Here the hover rect starts at y 157, the same as the click row.
            eHoverButtonState state = HoverButton.newButton(mListButtons[i], new Rect(200f, (float)157 + i * 51, 305f, 50f), 0f);
            if (state == eHoverButtonState.hover)
            {
                usable = i;
                texture = mMySellList[i + mListPage * 10].icon;
            }
        }

        for (int i = 0; i < Mathf.Min(10, mMySellList.Length - mListPage * 10); i++)
        {
            if (mMySellList[i].num > 1)
            {
                GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemBubbleTex);
                GUI.Label(new Rect(234f, (float)150 + i * 51 + 32, 32f, 32f), string.Empty + mMySellList[i].num, mBubbleStyle);
                continue;
            }

            if (mMySellList[i].type == "wep" || mMySellList[i].type == "arm" || mMySellList[i].type == "acc" || mMySellList[i].type == "sho" || mMySellList[i].type == "trn" || mMySellList[i].type == "pet")
            {
                if (mMySellList[i].owner == 0)
                {
                    GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemNewTex);
                }
                else if (mMySellList[i].owner != CharacterData.current.CID)
                {
                    GUI.DrawTexture(new Rect(238f, (float)150 + i * 51 + 39, 24f, 24f), mItemUsedTex);
                }
            }
        }

        if (mDragCommand == 0 && usable != -1)
        {
            InventoryClass inventory = mMySellList[usable + mListPage * 10].getInventory();
            Guix.renderItemToolTip(0, 150 + usable * 51, inventory, texture);
        }
    }

    /// <summary>
    /// Loads the search field font and the search, refresh and page button styles. The search
    /// button is the only one with a normal image, so it stays visible when not hovered.
    /// </summary>
    public virtual void InitSearchBar()
    {
        mSearchFieldStyle = new GUIStyle();
        mSearchFieldStyle.font = (Font)Resources.Load("GameGui/Fonts/Berlin18", typeof(Font));
        mSearchFieldStyle.alignment = TextAnchor.UpperLeft;
        mSearchRefreshStyle = new GUIStyle();
        mSearchRefreshStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/refresh_h", typeof(Texture));
        mSearchStyle = new GUIStyle();
        mSearchStyle.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/search", typeof(Texture));
        mSearchStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/search_h", typeof(Texture));
        mPageBackStyle = new GUIStyle();
        mPageBackStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Common/pageBack_h", typeof(Texture));
        mPageNextStyle = new GUIStyle();
        mPageNextStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Common/pageNext_h", typeof(Texture));
    }

    /// <summary>
    /// Called only on the All page and only in search state.
    /// </summary>
    public virtual void RenderSearchBar()
    {
        // Search text and the search button send a new list request; refresh clears the text
        // first. The page buttons step through the list 10 rows at a time.
        mSearchText = GUI.TextField(new Rect(200f, 680f, 200f, 30f), mSearchText, 20, mSearchFieldStyle);
        // Both request buttons disappear during a cooldown; the text field and page buttons stay
        // usable.
        if (!(mRequestTime >= Time.time))
        {
            if (GUI.Button(new Rect(410f, 672f, 80f, 37f), string.Empty, mSearchStyle))
            {
                this.audio.PlayOneShot(mShuffleSound);
                // Sends the text as typed, and AuctionUpdate replaces empty text with "0".
                StartCoroutine_Auto(AuctionUpdate(mSearchText, mSearchType, mSortType));
            }

            if (GUI.Button(new Rect(495f, 672f, 37f, 37f), string.Empty, mSearchRefreshStyle))
            {
                this.audio.PlayOneShot(mShuffleSound);
                // Clears the stored text too, so later refreshes and searches start with no text.
                mSearchText = string.Empty;
                StartCoroutine_Auto(AuctionUpdate(mSearchText, mSearchType, mSortType));
            }
        }

        // Paging follows the array the rows come from, so the filter changes how many pages there
        // are.
        AuctionClass[] list = mUsableOnly ? mUsableList : mAuctionList;
        if (list != null)
        {
            // The Back button appears only after the first page.
            if (mListPage > 0 && GUI.Button(new Rect(820f, 672f, 40f, 37f), string.Empty, mPageBackStyle))
            {
                mListPage -= 1;
                // Clearing the selection on a page change lets RenderAuctionEntry select the first
                // row of the new page.
                ResetSelectItem();
                this.audio.PlayOneShot(mToggleSound);
            }

            // Next shows while a later row exists. With 23 rows, page 1 tests 20 < 23 and shows
            // it; page 2 tests 30 < 23 and hides it.
            if ((mListPage + 1) * 10 < list.Length && GUI.Button(new Rect(870f, 672f, 40f, 37f), string.Empty, mPageNextStyle))
            {
                mListPage += 1;
                ResetSelectItem();
                this.audio.PlayOneShot(mToggleSound);
            }
        }
    }

    /// <summary>
    /// Loads the buy menu background and the hover images for its bid and buyout buttons.
    /// </summary>
    public virtual void InitBuyMenu()
    {
        mBuyMenuTex = (Texture)Resources.Load("GameGui/Auction/buy_menu", typeof(Texture));
        mBuyBidStyle = new GUIStyle();
        mBuyBidStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/buy_bid_h", typeof(Texture));
        mBuyBuyoutStyle = new GUIStyle();
        mBuyBuyoutStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/buy_buyout_h", typeof(Texture));
    }

    /// <summary>
    /// Enters the buy state for the selected auction, reading the row again from the page's array
    /// by its encoded index. It falls back to search when the selection index is 0 or the array
    /// slot holds no row.
    /// </summary>
    public virtual void OpenBuyMenu()
    {
        // With no selected auction nothing changes, mState included.
        if (mSelectAuction != null)
        {
            mState = eAuctionState.buy;
            // Each opening starts the bid at 0 and closes the duration list.
            mBidPrice = 0;
            mDropOpen = false;
            // With nothing selected, the state falls straight back to search.
            if (mSelectIndex == 0)
            {
                mState = eAuctionState.search;
            }
            else
            {
                eAuctionPage page = mPage;
                if (page == eAuctionPage.All)
                {
                    if (!mUsableOnly)
                    {
                        // Converts the encoded row selection back to an array index, so it relies
                        // on mSelectIndex being 100 or more here.
                        mSelectAuction = mAuctionList[mSelectIndex - 100];
                    }
                    else
                    {
                        // With the filter on, the index refers to a position in mUsableList.
                        mSelectAuction = mUsableList[mSelectIndex - 100];
                    }
                }
                else if (page == eAuctionPage.MyBuy)
                {
                    // The bids page uses the same encoding without a page offset.
                    mSelectAuction = mMyBuyList[mSelectIndex - 100];
                }
                else if (page == eAuctionPage.MySell)
                {
                    // On the sales page the selection is left as it is and an error is logged.
                    Debug.LogError("Warning openning BuyMenu from MySell Page");
                }

                // A selected row that is missing from the array also drops back to search.
                if (mSelectAuction == null)
                {
                    mState = eAuctionState.search;
                }
            }
        }
    }

    /// <summary>
    /// Draws the bid and buyout menu for a real auction, one whose aid is not 0. The field and
    /// arrows edit mBidPrice, and the bid and buyout buttons check limits locally before calling
    /// AuctionBid or AuctionBuyOut.
    /// </summary>
    public virtual void RenderBuyMenu()
    {
        // The aid test keeps this menu hidden for inventory selections.
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            GUI.DrawTexture(new Rect(173f, 658f, 449f, 106f), mBuyMenuTex);
            // The field is parsed back on every event, and its 9-character limit keeps typed
            // values below one billion.
            mBidPrice = Stringf.getInteger(GUI.TextField(new Rect(210f, 699f, 100f, 30f), string.Empty + mBidPrice, 9, mNumberStyle));
            if (GUI.Button(new Rect(312f, 695f, 16f, 16f), string.Empty, mNumUpStyle))
            {
                // The arrows step by one with no bound while editing; the bid is only checked when
                // it is sent.
                mBidPrice += 1;
            }

            if (GUI.Button(new Rect(312f, 715f, 16f, 16f), string.Empty, mNumDownStyle))
            {
                mBidPrice -= 1;
            }

            // The buyout price and its button exist only when the seller set a buyout above zero.
            if (mSelectAuction.buyout > 0)
            {
                // The buyout is shown whatever your gil; gil is only checked when the button is
                // pressed.
                GUI.Label(new Rect(340f, 740f, 100f, 20f), mSelectAuction.buyout + "g", mListPriceStyle);
            }

            // Both action buttons are hidden during the cooldown.
            if (!(mRequestTime >= Time.time))
            {
                if (GUI.Button(new Rect(354f, 702f, 95f, 33f), string.Empty, mBuyBidStyle))
                {
                    // The cooldown starts on every press, even when the bid is then refused
                    // locally.
                    mRequestTime = Time.time + 1f;
                    this.audio.PlayOneShot(mToggleSound);
                    // A bid has to beat the current one: checked when it is sent, not while it is typed.
                    if (mBidPrice <= mSelectAuction.bid)
                    {
                        // For example, with a current bid of 120, a typed 100 becomes 121 before
                        // the other checks, and the field shows 121 afterwards.
                        mBidPrice = mSelectAuction.bid + 1;
                    }
                    // Refused bids only show a notice and send nothing.
                    if (mSelectAuction.buyerID == PlayerData.UID)
                    {
                        // Refused when your UID is already the auction's buyer.
                        mNotice = Language.getMessage("AuctionGui", 1002);
                        mNoticeTime = Time.time + 1f;
                    }
                    else if (PlayerData.AuctionBuyList.Count >= 10 && !PlayerData.AuctionBuyList.ContainsKey(mSelectAuction.aid))
                    {
                        // Reached with 10 or more tracked bids when this aid is not among them;
                        // bids on auctions already tracked still go through.
                        mNotice = Language.getMessage("AuctionGui", 1003);
                        mNoticeTime = Time.time + 1f;
                    }
                    else if (mBidPrice > PlayerData.Gil)
                    {
                        // Reached when gil cannot cover the whole bid.
                        mNotice = Language.getMessage("AuctionGui", 1001);
                        mNoticeTime = Time.time + 1f;
                    }
                    else
                    {
                        // The menu returns to search right after sending, and onAuctionBid reports
                        // the result.
                        AuctionBid(mBidPrice);
                        mState = eAuctionState.search;
                    }
                }

                if (mSelectAuction.buyout > 0 && GUI.Button(new Rect(455f, 702f, 114f, 33f), string.Empty, mBuyBuyoutStyle))
                {
                    // Same cooldown rule as the bid button.
                    mRequestTime = Time.time + 1f;
                    this.audio.PlayOneShot(mToggleSound);
                    // Gil must cover the full buyout.
                    if (mSelectAuction.buyout > PlayerData.Gil)
                    {
                        mNotice = Language.getMessage("AuctionGui", 1004);
                        mNoticeTime = Time.time + 1f;
                    }
                    else
                    {
                        // Sends the cached buyout price; onAuctionBuyOut applies the new gil total
                        // from the server.
                        AuctionBuyOut(mSelectAuction.buyout);
                        mState = eAuctionState.search;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads the sell menu background, the duration list image and the hover style of its confirm
    /// button, and closes the duration list.
    /// </summary>
    public virtual void InitSellMenu()
    {
        mSellMenuTex = (Texture)Resources.Load("GameGui/Auction/sell_menu", typeof(Texture));
        mSellDropTex = (Texture)Resources.Load("GameGui/Auction/sell_dropdown", typeof(Texture));
        mSellSetStyle = new GUIStyle();
        mSellSetStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/sell_set_h", typeof(Texture));
        mDropOpen = false;
    }

    public virtual void OpenSellMenu()
    {
        // Only an inventory selection (index below 100, set as slot + 20) can open the sell menu.
        // A selected auction row never does.
        if (mSelectIndex < 100)
        {
            mState = eAuctionState.sell;
            // The prices and the duration option start at 0 on every opening.
            mSellStartPrice = 0;
            mSellBuyout = 0;
            mSellDuration = 0;
            mDropOpen = false;
        }
    }

    /// <summary>
    /// Draws the sell form only for an inventory selection, index 20 to 49. It edits the start
    /// price, buyout and duration, and sends them through AuctionSell with the slot index.
    /// </summary>
    public virtual void RenderSellMenu()
    {
        if (mSelectAuction != null && mSelectIndex >= 20 && mSelectIndex < 50)
        {
            GUI.DrawTexture(new Rect(173f, 658f, 449f, 106f), mSellMenuTex);
            // Parsed back on every event, like the bid field.
            mSellStartPrice = Stringf.getInteger(GUI.TextField(new Rect(210f, 690f, 100f, 30f), string.Empty + mSellStartPrice, 9, mNumberStyle));
            mSellBuyout = Stringf.getInteger(GUI.TextField(new Rect(210f, 725f, 100f, 30f), string.Empty + mSellBuyout, 9, mNumberStyle));
            // Duration option 0, 1 or 2 is 1, 3 or 7 days (see AuctionSell).
            string[] durations = new string[] { "1d", "3d", "7d" };
            if (!mDropOpen)
            {
                // While closed, the list is a button labelled with the current choice.
                if (GUI.Button(new Rect(330f, 690f, 60f, 24f), durations[mSellDuration], mDropStyle))
                {
                    mDropOpen = true;
                    this.audio.PlayOneShot(mToggleSound);
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(330f, 690f, 60f, 70f), mSellDropTex);
                // The options sit 22 units apart inside the 70-unit-high dropdown image.
                for (int i = 0; i < 3; i++)
                {
                    if (GUI.Button(new Rect(330f, 690 + (i * 22), 60f, 20f), durations[i], mDropStyle))
                    {
                        // Choosing an option stores its index and closes the list.
                        mSellDuration = i;
                        mDropOpen = false;
                        this.audio.PlayOneShot(mToggleSound);
                    }
                }
            }

            // The confirm button is hidden during the cooldown.
            if (!(mRequestTime >= Time.time) && GUI.Button(new Rect(465f, 702f, 102f, 33f), string.Empty, mSellSetStyle))
            {
                mRequestTime = Time.time + 1f;
                this.audio.PlayOneShot(mToggleSound);
                // Refused sales only show a notice and send nothing. The fee is the 50 jil that a
                // cancelled auction forfeits (message 1025).
                if (PlayerData.AuctionSellList.Count >= 10)
                {
                    // Reached when 10 or more sales are already tracked.
                    mNotice = Language.getMessage("AuctionGui", 1006);
                    mNoticeTime = Time.time + 1f;
                }
                else if (PlayerData.Jil < 50)
                {
                    // Reached when jil is below 50.
                    mNotice = Language.getMessage("AuctionGui", 1005);
                    mNoticeTime = Time.time + 1f;
                }
                else
                {
                    // The slot is mSelectIndex minus 20, so a selection of 27 sells slot 7. The
                    // state stays sell until onAuctionSell succeeds.
                    AuctionSell(mSelectIndex - 20, mSellStartPrice, mSellBuyout, mSellDuration);
                }
            }
        }
    }

    /// <summary>
    /// Loads the edit menu background and its two button styles.
    /// </summary>
    public virtual void InitEditMenu()
    {
        mEditMenuTex = (Texture)Resources.Load("GameGui/Auction/edit_menu", typeof(Texture));
        mEditEndStyle = new GUIStyle();
        mEditEndStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/edit_end_h", typeof(Texture));
        mEditCancelStyle = new GUIStyle();
        mEditCancelStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/edit_cancel_h", typeof(Texture));
    }

    /// <summary>
    /// Enters the edit state when an auction is selected; nothing else is prepared.
    /// </summary>
    public virtual void OpenEditMenu()
    {
        if (mSelectAuction != null)
        {
            mState = eAuctionState.edit;
        }
    }

    /// <summary>
    /// Shows the current bid, or no bid, for your own listing, with buttons to end it now at that
    /// bid or to cancel it.
    /// </summary>
    public virtual void RenderEditMenu()
    {
        if (mSelectAuction != null)
        {
            GUI.DrawTexture(new Rect(173f, 658f, 449f, 106f), mEditMenuTex);
            // A buyer of 0 means nobody has bid.
            if (mSelectAuction.buyerID != 0)
            {
                // The bid is shown as a plain number.
                GUI.Label(new Rect(210f, 699f, 100f, 40f), string.Empty + mSelectAuction.bid, mListPriceStyle);
            }
            else
            {
                GUI.Label(new Rect(210f, 699f, 100f, 40f), "(no bid)", mListPriceStyle);
            }

            // Edit actions are only offered once the request cooldown has passed. Each press
            // starts a new 1-second cooldown.
            if (!(mRequestTime >= Time.time))
            {
                if (GUI.Button(new Rect(354f, 702f, 95f, 33f), string.Empty, mEditEndStyle))
                {
                    // The cooldown starts on every press, even when ending is refused locally.
                    mRequestTime = Time.time + 1f;
                    this.audio.PlayOneShot(mToggleSound);
                    // Ending early is refused locally when there is no bid yet; only a notice is
                    // shown and no request is sent.
                    if (mSelectAuction.buyerID == 0)
                    {
                        mNotice = Language.getMessage("AuctionGui", 1007);
                        mNoticeTime = Time.time + 1f;
                    }
                    else
                    {
                        // Sends the bid cached for the row.
                        AuctionEndBid(mSelectAuction.bid);
                    }
                }

                if (GUI.Button(new Rect(455f, 702f, 114f, 33f), string.Empty, mEditCancelStyle))
                {
                    // Cancel has no local check; the server's reply decides, and the cooldown is
                    // set after the request.
                    AuctionCancel();
                    this.audio.PlayOneShot(mToggleSound);
                    mRequestTime = Time.time + 1f;
                }
            }
        }
    }

    /// <summary>
    /// Loads the collect-item menu background and its button.
    /// </summary>
    public virtual void InitGetItemMenu()
    {
        mGetItemMenuTex = (Texture)Resources.Load("GameGui/Auction/getItem_menu", typeof(Texture));
        mGetItemStyle = new GUIStyle();
        mGetItemStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/getItem_getItem_h", typeof(Texture));
    }

    /// <summary>
    /// Enters the collect-item state when an auction is selected.
    /// </summary>
    public virtual void OpenGetItemMenu()
    {
        if (mSelectAuction != null)
        {
            mState = eAuctionState.getItem;
        }
    }

    /// <summary>
    /// Collect-item menu for a won auction. It shows the winning bid and sends AuctionGetItem.
    /// </summary>
    public virtual void RenderGetItemMenu()
    {
        // aid 0 keeps it hidden for inventory selections.
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            GUI.DrawTexture(new Rect(173f, 658f, 449f, 106f), mGetItemMenuTex);
            GUI.Label(new Rect(330f, 695f, 100f, 40f), string.Empty + mSelectAuction.bid, mListPriceStyle);
            if (!(mRequestTime >= Time.time) && GUI.Button(new Rect(465f, 702f, 102f, 33f), string.Empty, mGetItemStyle))
            {
                // The state returns to search at once; onAuctionGetItem clears the selection on
                // success.
                AuctionGetItem();
                mState = eAuctionState.search;
                mRequestTime = Time.time + 1f;
                this.audio.PlayOneShot(mToggleSound);
            }
        }
    }

    /// <summary>
    /// Loads the collect-money menu background and its button.
    /// </summary>
    public virtual void InitGetMoneyMenu()
    {
        mGetMoneyMenuTex = (Texture)Resources.Load("GameGui/Auction/getMoney_menu", typeof(Texture));
        mGetMoneyStyle = new GUIStyle();
        mGetMoneyStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/getMoney_cash_h", typeof(Texture));
    }

    /// <summary>
    /// Enters the collect-money state when an auction is selected.
    /// </summary>
    public virtual void OpenGetMoneyMenu()
    {
        if (mSelectAuction != null)
        {
            mState = eAuctionState.getMoney;
        }
    }

    /// <summary>
    /// Collect-money menu for a sold listing. It shows the final bid and sends that bid as the
    /// amount.
    /// </summary>
    public virtual void RenderGetMoneyMenu()
    {
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            GUI.DrawTexture(new Rect(173f, 658f, 449f, 106f), mGetMoneyMenuTex);
            GUI.Label(new Rect(330f, 696f, 100f, 40f), string.Empty + mSelectAuction.bid, mListPriceStyle);
            if (!(mRequestTime >= Time.time) && GUI.Button(new Rect(464f, 700f, 104f, 37f), string.Empty, mGetMoneyStyle))
            {
                // The cached bid goes with the request, and the state returns to search at once.
                AuctionGetMoney(mSelectAuction.bid);
                mState = eAuctionState.search;
                mRequestTime = Time.time + 1f;
                this.audio.PlayOneShot(mToggleSound);
            }
        }
    }

    /// <summary>
    /// Loads the lose menu background and its acknowledge button.
    /// </summary>
    public virtual void InitLoseMenu()
    {
        mLoseMenuTex = (Texture)Resources.Load("GameGui/Auction/lose_menu", typeof(Texture));
        mLoseOkayStyle = new GUIStyle();
        mLoseOkayStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/lose_okay_h", typeof(Texture));
    }

    /// <summary>
    /// Enters the lose state when an auction is selected.
    /// </summary>
    public virtual void OpenLoseMenu()
    {
        if (mSelectAuction != null)
        {
            mState = eAuctionState.lose;
        }
    }

    /// <summary>
    /// Lose menu for an auction that ended with someone else as buyer. It shows the final bid and
    /// an acknowledge button.
    /// </summary>
    public virtual void RenderLoseMenu()
    {
        if (mSelectAuction != null)
        {
            GUI.DrawTexture(new Rect(173f, 658f, 449f, 106f), mLoseMenuTex);
            GUI.Label(new Rect(330f, 696f, 100f, 40f), string.Empty + mSelectAuction.bid, mListPriceStyle);
            if (!(mRequestTime >= Time.time) && GUI.Button(new Rect(459f, 700f, 79f, 37f), string.Empty, mLoseOkayStyle))
            {
                // Acknowledging a lost auction only removes it from the local lists; no server
                // request is made.
                RemoveItemFromAllList(mSelectAuction.aid);
                // Clearing the selection lets the entry panel pick the first row of the page.
                ResetSelectItem();
                mRequestTime = Time.time + 1f;
                this.audio.PlayOneShot(mToggleSound);
            }
        }
    }

    /// <summary>
    /// Loads the retrieve menu background and its button.
    /// </summary>
    public virtual void InitNoBidMenu()
    {
        mNoBidMenuTex = (Texture)Resources.Load("GameGui/Auction/nobid_menu", typeof(Texture));
        mNoBidRetrieveStyle = new GUIStyle();
        mNoBidRetrieveStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/nobid_retrieve_h", typeof(Texture));
    }

    /// <summary>
    /// Enters the retrieve state when an auction is selected.
    /// </summary>
    public virtual void OpenNoBidMenu()
    {
        if (mSelectAuction != null)
        {
            mState = eAuctionState.noBid;
        }
    }

    /// <summary>
    /// Retrieve menu for a listing that ended with no bids.
    /// </summary>
    public virtual void RenderNoBidMenu()
    {
        if (mSelectAuction != null)
        {
            GUI.DrawTexture(new Rect(173f, 658f, 449f, 106f), mNoBidMenuTex);
            if (!(mRequestTime >= Time.time) && GUI.Button(new Rect(440f, 700f, 137f, 37f), string.Empty, mNoBidRetrieveStyle))
            {
                // The state stays noBid. onAuctionRetrieve clears the selection on success, and
                // the entry panel then selects another row.
                AuctionRetrieve();
                mRequestTime = Time.time + 1f;
                this.audio.PlayOneShot(mToggleSound);
            }
        }
    }

    /// <summary>
    /// Creates the entry icon button and loads the name, description, attribute and info styles,
    /// plus the images for the buttons under the entry panel.
    /// </summary>
    public virtual void InitAuctionEntry()
    {
        mEntryIconButton = new IconButtonClass();
        mEntryNameStyle = new GUIStyle();
        mEntryNameStyle.font = (Font)Resources.Load("GameGui/Fonts/Century22", typeof(Font));
        mEntryNameStyle.normal.textColor = new Color(0f, 0f, 0f, 1f);
        mEntryNameStyle.alignment = TextAnchor.MiddleLeft;
        mEntryDesStyle = new GUIStyle();
        mEntryDesStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO24", typeof(Font));
        mEntryDesStyle.normal.textColor = new Color(0f, 0f, 0f, 1f);
        mEntryDesStyle.alignment = TextAnchor.UpperLeft;
        mEntryDesStyle.wordWrap = true;
        mEntryAttStyle = new GUIStyle();
        mEntryAttStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO24", typeof(Font));
        mEntryAttStyle.normal.textColor = new Color(0.15f, 0.1f, 0f, 1f);
        mEntryAttStyle.alignment = TextAnchor.MiddleRight;
        mEntryInfoStyle = new GUIStyle();
        mEntryInfoStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO24", typeof(Font));
        mEntryInfoStyle.normal.textColor = new Color(0.17f, 0.29f, 0.24f, 1f);
        mEntryInfoStyle.alignment = TextAnchor.MiddleLeft;
        mOpenBidStyle = new GUIStyle();
        mOpenBidStyle.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/openBid", typeof(Texture));
        mOpenBidStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/openBid_h", typeof(Texture));
        mSellStyle = new GUIStyle();
        mSellStyle.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/sell", typeof(Texture));
        mSellStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/sell_h", typeof(Texture));
        mEditStyle = new GUIStyle();
        mEditStyle.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/edit", typeof(Texture));
        mEditStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/edit_h", typeof(Texture));
        mCancelStyle = new GUIStyle();
        mCancelStyle.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/cancel", typeof(Texture));
        mCancelStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/cancel_h", typeof(Texture));
        mRemoveStyle = new GUIStyle();
        mRemoveStyle.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/remove", typeof(Texture));
        mRemoveStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Auction/remove_h", typeof(Texture));
    }

    /// <summary>
    /// Draws the selected item's details and the action button beneath them, opens menus for
    /// finished auctions, and handles dragging inventory items into and out of the entry icon slot.
    /// </summary>
    public virtual void RenderAuctionEntry()
    {
        // With no selection, the first row of the current page is selected automatically. On the
        // personal pages it also opens the matching menu.
        if (mSelectAuction == null)
        {
            // Nothing else in the panel is drawn on this event, but the drag and drop handling
            // below still runs.
            GetSelectItem();
        }
        else
        {
            // In search state the button depends on the selection: Sell for an inventory item,
            // Edit for your own live listing, Open Bid for anyone else's. Finished auctions open a
            // menu without a click.
            eAuctionState state = mState;
            if (state == eAuctionState.search)
            {
                // Below 100 means the selection is an inventory item.
                if (mSelectIndex < 100)
                {
                    // OpenSellMenu accepts this selection because its index is below 100.
                    if (GUI.Button(new Rect(232f, 877f, 69f, 37f), string.Empty, mSellStyle))
                    {
                        OpenSellMenu();
                        this.audio.PlayOneShot(mToggleSound);
                    }
                }
                else if (mSelectAuction.date == 0)
                {
                    // For example, a finished auction listed by someone else with your UID as
                    // buyer opens the collect-item menu on the first event after it is selected.
                    if (mSelectAuction.sellerID == PlayerData.UID && mSelectAuction.buyerID != 0)
                    {
                        OpenGetMoneyMenu();
                    }
                    else if (mSelectAuction.sellerID == PlayerData.UID && mSelectAuction.buyerID == 0)
                    {
                        OpenEditMenu();
                    }
                    else if (mSelectAuction.sellerID != PlayerData.UID && mSelectAuction.buyerID == PlayerData.UID)
                    {
                        OpenGetItemMenu();
                    }
                    else if (mSelectAuction.sellerID != PlayerData.UID && mSelectAuction.buyerID != PlayerData.UID)
                    {
                        OpenLoseMenu();
                    }
                }
                else if (mSelectAuction.sellerID == PlayerData.UID)
                {
                    // Your own live listing gets an Edit button.
                    if (GUI.Button(new Rect(228f, 877f, 75f, 37f), string.Empty, mEditStyle))
                    {
                        OpenEditMenu();
                        this.audio.PlayOneShot(mToggleSound);
                    }
                }
                else if (GUI.Button(new Rect(216f, 877f, 99f, 37f), string.Empty, mOpenBidStyle))
                {
                    // Anyone else's live auction gets an Open Bid button.
                    OpenBuyMenu();
                    this.audio.PlayOneShot(mToggleSound);
                }
            }
            else if (state == eAuctionState.buy)
            {
                // In buy state the button is Cancel on the All page, and on the bids page it is
                // Remove, which sends AuctionRemoveBid.
                if (mPage == eAuctionPage.All)
                {
                    if (GUI.Button(new Rect(218f, 877f, 93f, 37f), string.Empty, mCancelStyle))
                    {
                        mState = eAuctionState.search;
                        this.audio.PlayOneShot(mToggleSound);
                    }
                }
                else if (mPage == eAuctionPage.MyBuy && GUI.Button(new Rect(217f, 877f, 93f, 36f), string.Empty, mRemoveStyle))
                {
                    // Sends the request and returns to search; onAuctionRemoveBid changes the bids
                    // list later.
                    AuctionRemoveBid();
                    mState = eAuctionState.search;
                    this.audio.PlayOneShot(mToggleSound);
                }
            }
            else if (state == eAuctionState.sell || state == eAuctionState.edit)
            {
                // The Cancel button for the sell and edit menus exists only on the All page.
                if (mPage == eAuctionPage.All && GUI.Button(new Rect(218f, 877f, 93f, 37f), string.Empty, mCancelStyle))
                {
                    mState = eAuctionState.search;
                    this.audio.PlayOneShot(mToggleSound);
                }
            }

            // The icon is drawn for any selection, inventory items included.
            if ((bool)(UnityEngine.Object)mSelectAuction.icon)
            {
                GUI.DrawTexture(new Rect(231f, 789f, 64f, 64f), mSelectAuction.icon);
            }

            // The name, description and attributes come from the catalogue entry; without one,
            // only the icon and badges show.
            if (mSelectItem != null)
            {
                GUI.Label(new Rect(330f, 760f, 300f, 50f), mSelectItem.name, mEntryNameStyle);
                GUI.Label(new Rect(370f, 800f, 240f, 300f), mSelectItem.des, mEntryDesStyle);
                string heading = Stringf.getHeading(mSelectAuction.name);
                // Attributes are shown only for the gear heading letters; other items show dashes
                // in all eight cells.
                if (heading == "w" || heading == "a" || heading == "c" || heading == "b" || heading == "t" || heading == "p")
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if (mSelectItem.att[i] == 0)
                        {
                            // Eight attributes in two columns of four: index i goes to column i
                            // div 4 and row i mod 4, so index 5 lands at x 454, y 879.
                            GUI.Label(new Rect((float)354 + 100 * Math.div(i, 4f), (float)854 + 25 * (i % 4), 60f, 25f), "-", mEntryAttStyle);
                        }
                        else
                        {
                            GUI.Label(new Rect((float)354 + 100 * Math.div(i, 4f), (float)854 + 25 * (i % 4), 60f, 25f), string.Empty + mSelectItem.att[i], mEntryAttStyle);
                        }
                    }
                }
                else
                {
                    // Non-gear items still show eight dashes, so the layout stays the same.
                    for (int j = 0; j < 8; j++)
                    {
                        GUI.Label(new Rect((float)354 + 100 * Math.div(j, 4f), (float)854 + 25 * (j % 4), 60f, 25f), "-", mEntryAttStyle);
                    }
                }
            }

            // Same badge rules as the list rows: a stack count first, otherwise a new or used
            // badge for gear headings.
            if (mSelectAuction.num > 1)
            {
                GUI.DrawTexture(new Rect(269f, 828f, 24f, 24f), mItemBubbleTex);
                GUI.Label(new Rect(265f, 821f, 32f, 32f), string.Empty + mSelectAuction.num, mBubbleStyle);
            }
            else
            {
                string heading2 = Stringf.getHeading(mSelectAuction.name);
                if (heading2 == "w" || heading2 == "a" || heading2 == "c" || heading2 == "b" || heading2 == "t" || heading2 == "p")
                {
                    if (mSelectAuction.owner == 0)
                    {
                        GUI.DrawTexture(new Rect(269f, 828f, 24f, 24f), mItemNewTex);
                    }
                    else if (mSelectAuction.owner != CharacterData.current.CID)
                    {
                        GUI.DrawTexture(new Rect(269f, 828f, 24f, 24f), mItemUsedTex);
                    }
                }
            }
        }

        // IconButton.amul returns the slot's interaction state for this event, and the cases below
        // act on it.
        switch (IconButton.amul(mEntryIconButton, new Rect(231f, 789f, 64f, 64f)))
        {
            // No interaction, so nothing more is drawn.
            case eIconButtonState.none:
            {
                return;
            }
            case eIconButtonState.over:
            case eIconButtonState.hover:
            {
                // The hover highlight appears only while an inventory item (command 20..49) is
                // being dragged over the entry slot.
                if (mDragCommand < 20 || mDragCommand >= 50)
                {
                    return;
                }

                // The hover image is inset 7 units inside the 64-unit slot.
                GUI.DrawTexture(new Rect(238f, 796f, 51f, 51f), mItemHoverTex);
                break;
            }
            case eIconButtonState.drag:
            {
                if (mSelectIndex != 0)
                {
                    // Dragging out of the entry slot starts a drag only for inventory selections.
                    // An auction selection just resets the button.
                    if (mSelectIndex >= 20 && mSelectIndex < 50)
                    {
                        // The selection index can serve as the drag command, because both encode a
                        // slot as slot plus 20.
                        mDragCommand = mSelectIndex;
                    }

                    // Dragging the entry icon away also closes any open menu.
                    mState = eAuctionState.search;
                    mEntryIconButton.state = eIconButtonState.none;
                }
                else
                {
                    // With nothing selected, the drag is cancelled by resetting the button.
                    mEntryIconButton.state = eIconButtonState.none;
                }

                break;
            }
            case eIconButtonState.drop:
            {
                // Dropping an inventory item on the entry slot builds a temporary auction with aid
                // 0 for it and opens the sell menu. Server actions guarded by aid are skipped for
                // it.
                if (mDragCommand >= 20 && mDragCommand < 50)
                {
                    // The dropped slot becomes the selection.
                    mSelectIndex = mDragCommand;
                    mSelectAuction = new AuctionClass();
                    // The drag command also serves as the key for the icon.
                    mSelectAuction.icon = IconButton.getCommandIcon(mDragCommand);
                    // Slot index is command minus 20.
                    mSelectAuction.owner = CharacterData.current.inventory[mDragCommand - 20].owner;
                    // Catalogue data for the dropped item, looked up by its inventory name.
                    mSelectItem = ItemData.getItemData(CharacterData.current.inventory[mDragCommand - 20].name);
                    // OpenSellMenu accepts this because the new index is below 100.
                    OpenSellMenu();
                    this.audio.PlayOneShot(mShuffleSound);
                }

                // Any drop ends the drag, whether or not it carried an inventory item.
                mDragCommand = 0;
                mEntryIconButton.state = eIconButtonState.none;
                break;
            }
        }
    }

    /// <summary>
    /// Creates the 30-slot button array, which ResetAuctionInventory fills later, and loads the
    /// hover, bubble and new or used badge images plus the count and name label styles.
    /// </summary>
    public virtual void InitAuctionInventory()
    {
        mInventoryButtons = new IconButtonClass[30];
        mItemHoverTex = (Texture)Resources.Load("GameGui/Icons/Common/Item_hover", typeof(Texture));
        mItemBubbleTex = (Texture)Resources.Load("GameGui/Icons/Common/Item_bubble", typeof(Texture));
        mItemNewTex = (Texture)Resources.Load("GameGui/Icons/Common/Item_new", typeof(Texture));
        mItemUsedTex = (Texture)Resources.Load("GameGui/Icons/Common/Item_used", typeof(Texture));
        mBubbleStyle = new GUIStyle();
        mBubbleStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        mBubbleStyle.normal.textColor = new Color(1f, 1f, 1f, 1f);
        mBubbleStyle.alignment = TextAnchor.MiddleCenter;
        mItemNameStyle = new GUIStyle();
        mItemNameStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        mItemNameStyle.alignment = TextAnchor.MiddleCenter;
        mItemNameStyle.normal.textColor = new Color(1f, 1f, 1f, 1f);
        // Black copy used to outline the white name label.
        mItemNameOutlineStyle = new GUIStyle();
        mItemNameOutlineStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        mItemNameOutlineStyle.alignment = TextAnchor.MiddleCenter;
        mItemNameOutlineStyle.normal.textColor = new Color(0f, 0f, 0f, 1f);
    }

    /// <summary>
    /// Rebuilds all 30 slot buttons from the character's inventory and clears the selection. An
    /// empty slot (name "none") keeps a button with the default name and no command, image or drag.
    /// </summary>
    public virtual void ResetAuctionInventory()
    {
        // Slot numbers held in the selection may not match the rebuilt grid, so the selection is
        // cleared first.
        ResetSelectItem();
        for (int i = 0; i < 30; i++)
        {
            // Every slot gets a new button, so hover and drag state from the old buttons is
            // dropped.
            mInventoryButtons[i] = new IconButtonClass();
            if (CharacterData.current.inventory[i].name != "none")
            {
                mInventoryButtons[i].name = CharacterData.current.inventory[i].name;
                // Commands 20..49 identify inventory slots 0..29; the drag and drop code uses this
                // same offset.
                mInventoryButtons[i].command = i + 20;
                // The icon is looked up with the same command key.
                mInventoryButtons[i].image = (Texture2D)IconButton.getCommandIcon(i + 20);
            }
        }
    }

    /// <summary>
    /// Draws the 30-slot grid. Hovering shows a name label or a tooltip, pressing selects the item
    /// for sale, and dragging one slot onto another swaps them. The label and tooltip are drawn
    /// after the loop.
    /// </summary>
    public virtual void RenderAuctionInventory()
    {
        // Slot whose tooltip should show, or -1.
        int usable = -1;
        // Label text for a slot in the over state; "none" means no label.
        string itemName = "none";
        // Anchor for the label or the tooltip, whichever is drawn; the last slot hovered sets it.
        Vector2 vector = new Vector2(0f, 0f);
        Texture texture = null;
        for (int i = 0; i < 30; i++)
        {
            // Empty slots draw nothing and take no input.
            if (mInventoryButtons[i].name != "none")
            {
                // 6-column grid with a 60-unit pitch: slot i sits at column i mod 6 and row i div
                // 6, so slot 8 is at (738, 752).
                Rect position = new Rect(618f + Math.mod(i, 6f) * 60f, (float)692 + Math.div(i, 6f) * 60, 64f, 64f);
                // The selected slot is drawn highlighted and skips input, so it cannot be pressed
                // or dragged again.
                if (mSelectIndex - 20 != i)
                {
                    // The hit rect is a 50-unit square inset 6 units inside the 64-unit icon.
                    eIconButtonState state = IconButton.amul(mInventoryButtons[i], new Rect(position.x + 6f, position.y + 6f, 50f, 50f));
                    // In the none state only the icon is drawn.
                    if (state == eIconButtonState.none)
                    {
                        GUI.DrawTexture(position, (Texture)mInventoryButtons[i].image);
                    }
                    else if (state == eIconButtonState.over)
                    {
                        GUI.DrawTexture(position, (Texture)mInventoryButtons[i].image);
                        GUI.DrawTexture(new Rect(position.x + 7f, position.y + 7f, 51f, 51f), mItemHoverTex);
                        // Labels and tooltips are suppressed while dragging.
                        if (mDragCommand == 0)
                        {
                            // Display name from the catalogue for the inventory entry's name.
                            itemName = ItemData.getName(CharacterData.current.inventory[i].name);
                            if (CharacterData.current.inventory[i].mlv != 0)
                            {
                                // For example, an item with lv 2 and mlv 5 reads as its name
                                // followed by " 2/5".
                                itemName = itemName + " " + CharacterData.current.inventory[i].lv + "/" + CharacterData.current.inventory[i].mlv;
                            }

                            // The 300-unit label starts 120 units left of the slot, which puts its
                            // centre near the centre of the icon.
                            vector = new Vector2(position.x - 120f, position.y + 51f);
                        }
                    }
                    else if (state == eIconButtonState.hover)
                    {
                        GUI.DrawTexture(position, (Texture)mInventoryButtons[i].image);
                        GUI.DrawTexture(new Rect(position.x + 7f, position.y + 7f, 51f, 51f), mItemHoverTex);
                        if (mDragCommand == 0)
                        {
                            // The tooltip opens above and to the left of the slot.
                            vector = new Vector2(position.x - 264f, position.y - 128f);
                            usable = i;
                            texture = mInventoryButtons[i].image;
                        }
                    }
                    else if (state == eIconButtonState.press)
                    {
                        // On the All page pressing only selects the item, and the Sell button then
                        // opens the menu; on the personal pages the sell form opens at once.
                        if (mPage == eAuctionPage.All)
                        {
                            mState = eAuctionState.search;
                        }
                        else
                        {
                            mState = eAuctionState.sell;
                        }

                        // Slot i is stored as i + 20, so slot 5 becomes 25.
                        mSelectIndex = i + 20;
                        // The selection wraps the slot's item in a new AuctionClass with aid 0 so
                        // that the entry panel can draw it; the request senders that test the aid
                        // do nothing for it.
                        mSelectAuction = new AuctionClass();
                        mSelectAuction.icon = IconButton.getIconImage(CharacterData.current.inventory[i].name);
                        mSelectAuction.owner = CharacterData.current.inventory[i].owner;
                        mSelectItem = ItemData.getItemData(CharacterData.current.inventory[i].name);
                    }
                    else if (state == eIconButtonState.drag)
                    {
                        // The button is reset at once so that it does not stay in the drag state.
                        mInventoryButtons[i].state = eIconButtonState.none;
                        // Only filled slots carry a command, and only filled slots reach this
                        // code.
                        if (mInventoryButtons[i].command != 0)
                        {
                            mDragCommand = i + 20;
                        }
                    }
                    else if (state == eIconButtonState.drop)
                    {
                        // Dropping onto another slot swaps the two inventory entries, then
                        // rebuilds the buttons so icons and commands match the new order.
                        if (mDragCommand >= 20 && mDragCommand < 50)
                        {
                            // Swaps the drop slot with the dragged slot, both given as indices 0
                            // to 29.
                            CharacterData.current.swapInventory(i, mDragCommand - 20);
                            // Rebuilding also clears the selection, since slot contents have
                            // moved.
                            ResetAuctionInventory();
                            this.audio.PlayOneShot(mShuffleSound);
                        }

                        // Any drop ends the drag.
                        mDragCommand = 0;
                    }
                }
                else
                {
                    // The selected slot shows its icon and the highlight, and takes no input.
                    GUI.DrawTexture(position, (Texture)mInventoryButtons[i].image);
                    GUI.DrawTexture(new Rect(position.x + 7f, position.y + 7f, 51f, 51f), mItemHoverTex);
                }

                // Stacks show their count and skip the new or used badge.
                if (CharacterData.current.inventory[i].num > 1)
                {
                    GUI.DrawTexture(new Rect(position.x + 38f, position.y + 39f, 24f, 24f), mItemBubbleTex);
                    GUI.Label(new Rect(position.x + 34f, position.y + 32f, 32f, 32f), string.Empty + CharacterData.current.inventory[i].num, mBubbleStyle);
                    continue;
                }

                // getType returns the single-letter heading that is compared here.
                string type = CharacterData.current.inventory[i].getType();
                if (type == "w" || type == "a" || type == "c" || type == "b" || type == "t" || type == "p")
                {
                    if (CharacterData.current.inventory[i].owner == 0)
                    {
                        GUI.DrawTexture(new Rect(position.x + 38f, position.y + 39f, 24f, 24f), mItemNewTex);
                    }
                    else if (CharacterData.current.inventory[i].owner != CharacterData.current.CID)
                    {
                        GUI.DrawTexture(new Rect(position.x + 38f, position.y + 39f, 24f, 24f), mItemUsedTex);
                    }
                }
            }
        }

        // Tooltip and name label are drawn after the grid so they sit on top of later slots.
        if (mDragCommand == 0)
        {
            if (usable != -1)
            {
                // The tooltip reads the inventory entry for the slot directly.
                InventoryClass inventoryClass = CharacterData.current.inventory[usable];
                Guix.renderItemToolTip((int)vector.x, (int)vector.y, inventoryClass, texture);
            }
            else if (itemName != "none")
            {
                // The outline is drawn first and the white text over it.
                Guix.renderTextOutline(new Rect(vector.x, vector.y, 300f, 30f), itemName, mItemNameOutlineStyle);
                GUI.Label(new Rect(vector.x, vector.y, 300f, 30f), itemName, mItemNameStyle);
            }
        }
    }

    /// <summary>
    /// Draws the icon being dragged under the mouse pointer and ends the drag once the button is
    /// released.
    /// </summary>
    public virtual void RenderDragIcon()
    {
        // Draws only in the Repaint pass. Layout and input passes fall through without drawing,
        // and they never clear the drag.
        if (Event.current.type != EventType.Repaint)
        {
            return;
        }

        if (mDragCommand != 0)
        {
            // The drag lasts only while mouse button 1 is held. On the first repaint after it is
            // released, mDragCommand goes back to 0.
            if (Input.GetMouseButton(1))
            {
                // Converts mouse pixels into the 1024-high virtual space and centres the 64-unit
                // icon. Input.mousePosition has its origin at the bottom left, so y is flipped
                // against Screen.height. At a height of 1080 with the mouse at (500, 300), x = 468
                // * 1024 / 1080, about 444, and y = (1080 - 300 - 32) * 1024 / 1080, about 709.
                float x = (Input.mousePosition.x - 32f) * 1024f / Screen.height;
                float y = Screen.height;
                Vector3 mousePosition = Input.mousePosition;
                Rect position = new Rect(x, (y - mousePosition.y - 32f) * 1024f / Screen.height, 64f, 64f);
                // The icon is looked up from the drag command, the same key the grid uses.
                GUI.DrawTexture(position, IconButton.getCommandIcon(mDragCommand));
                return;
            }

            mDragCommand = 0;
        }
    }

    /// <summary>
    /// Draws the notice bar at a fixed position in panel coordinates; every caller shown draws it
    /// inside the panel group.
    /// </summary>
    public virtual void RenderNoticeBar(string s)
    {
        GUI.DrawTexture(new Rect(300f, 300f, 475f, 102f), mNoticeBarTex);
        GUI.Label(new Rect(335f, 330f, 400f, 40f), s, mNoticeStyle);
    }

    /// <summary>
    /// For each aid present in both lists, the slot in list2 takes list1's object. Nothing is added
    /// or removed, and null or empty lists are left alone.
    /// </summary>
    public virtual void CompareList(AuctionClass[] list1, AuctionClass[] list2)
    {
        // For example, if list1 holds aid 7 at index 2 and list2 holds aid 7 at index 0, list2[0]
        // becomes the same object as list1[2], so later changes through either array reach one
        // instance.
        if (list1 != null && list2 != null && list1.Length > 0 && list2.Length > 0)
        {
            for (int i = 0; i < list1.Length; i++)
            {
                // Every pair of rows is compared, so the work grows with the product of the two
                // lengths.
                for (int j = 0; j < list2.Length; j++)
                {
                    if (list1[i].aid == list2[j].aid)
                    {
                        list2[j] = list1[i];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Bubble sort in place on the given sort code. A positive code swaps when the earlier element
    /// is smaller, so the largest comes first; a negative code puts the smallest first. An unknown
    /// code never swaps, so one pass ends the loop.
    /// </summary>
    public virtual void SortList(int nType)
    {
        // A null or empty main list skips sorting of every list, including the usable and personal
        // ones.
        if (mAuctionList != null && mAuctionList.Length != 0)
        {
            // Repeats full passes until one makes no swap. Each pass settles at least one more
            // element at the end of the array, so n elements need at most n passes.
            bool sorted = false;
            while (!sorted)
            {
                sorted = true;
                // Compares each adjacent pair from the start, n - 1 comparisons per pass.
                for (int i = 1; i < mAuctionList.Length; i++)
                {
                    bool swap = false;
                    int sortType = nType;
                    if (sortType == 1)
                    {
                        // Code 1 orders by aid, largest first.
                        if (mAuctionList[i - 1].aid < mAuctionList[i].aid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 2)
                    {
                        // Code 2 orders by level, highest first.
                        if (mAuctionList[i - 1].lv < mAuctionList[i].lv)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 3)
                    {
                        // For example, with code 3 and bids [10, 30, 20], pass one gives [30, 10,
                        // 20] and then [30, 20, 10]; pass two makes no swap and ends the loop.
                        if (mAuctionList[i - 1].bid < mAuctionList[i].bid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 4)
                    {
                        if (mAuctionList[i - 1].buyout < mAuctionList[i].buyout)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 5)
                    {
                        // Code 5 puts the largest date first, so rows with date 0 go last.
                        if (mAuctionList[i - 1].date < mAuctionList[i].date)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -1)
                    {
                        // Code -1 orders by aid, smallest first.
                        if (mAuctionList[i - 1].aid > mAuctionList[i].aid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -2)
                    {
                        if (mAuctionList[i - 1].lv > mAuctionList[i].lv)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -3)
                    {
                        if (mAuctionList[i - 1].bid > mAuctionList[i].bid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -4)
                    {
                        if (mAuctionList[i - 1].buyout > mAuctionList[i].buyout)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -5 && mAuctionList[i - 1].date > mAuctionList[i].date)
                    {
                        // Code -5 puts the smallest date first, so rows with date 0 lead.
                        swap = true;
                    }

                    // Swapping only on a strict comparison leaves equal values in their order, so
                    // ties never keep the loop running.
                    if (swap)
                    {
                        AuctionClass auctionClass = mAuctionList[i - 1];
                        mAuctionList[i - 1] = mAuctionList[i];
                        mAuctionList[i] = auctionClass;
                        // Any swap forces another pass.
                        sorted = false;
                    }
                }
            }

            // The other lists are sorted with the same code so every page agrees. The selection is
            // then cleared because stored indices no longer point at the same rows.
            SortUsableList(nType);
            SortMyBuyList(nType);
            SortMySellList(nType);
            ResetSelectItem();
        }
    }

    /// <summary>
    /// Same bubble sort as SortList, over mUsableList. The rows are shared with mAuctionList but
    /// the arrays are separate, so each array has to be reordered on its own.
    /// </summary>
    public virtual void SortUsableList(int nType)
    {
        if (mUsableList != null && mUsableList.Length != 0)
        {
            bool sorted = false;
            while (!sorted)
            {
                sorted = true;
                for (int i = 1; i < mUsableList.Length; i++)
                {
                    bool swap = false;
                    int sortType = nType;
                    if (sortType == 1)
                    {
                        if (mUsableList[i - 1].aid < mUsableList[i].aid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 2)
                    {
                        if (mUsableList[i - 1].lv < mUsableList[i].lv)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 3)
                    {
                        if (mUsableList[i - 1].bid < mUsableList[i].bid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 4)
                    {
                        if (mUsableList[i - 1].buyout < mUsableList[i].buyout)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 5)
                    {
                        if (mUsableList[i - 1].date < mUsableList[i].date)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -1)
                    {
                        if (mUsableList[i - 1].aid > mUsableList[i].aid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -2)
                    {
                        if (mUsableList[i - 1].lv > mUsableList[i].lv)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -3)
                    {
                        if (mUsableList[i - 1].bid > mUsableList[i].bid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -4)
                    {
                        if (mUsableList[i - 1].buyout > mUsableList[i].buyout)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -5 && mUsableList[i - 1].date > mUsableList[i].date)
                    {
                        swap = true;
                    }

                    if (swap)
                    {
                        AuctionClass auctionClass = mUsableList[i - 1];
                        mUsableList[i - 1] = mUsableList[i];
                        mUsableList[i] = auctionClass;
                        sorted = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same bubble sort, over the bids list.
    /// </summary>
    public virtual void SortMyBuyList(int nType)
    {
        if (mMyBuyList != null && mMyBuyList.Length != 0)
        {
            bool sorted = false;
            while (!sorted)
            {
                sorted = true;
                for (int i = 1; i < mMyBuyList.Length; i++)
                {
                    bool swap = false;
                    int sortType = nType;
                    if (sortType == 1)
                    {
                        if (mMyBuyList[i - 1].aid < mMyBuyList[i].aid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 2)
                    {
                        if (mMyBuyList[i - 1].lv < mMyBuyList[i].lv)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 3)
                    {
                        if (mMyBuyList[i - 1].bid < mMyBuyList[i].bid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 4)
                    {
                        if (mMyBuyList[i - 1].buyout < mMyBuyList[i].buyout)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 5)
                    {
                        if (mMyBuyList[i - 1].date < mMyBuyList[i].date)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -1)
                    {
                        if (mMyBuyList[i - 1].aid > mMyBuyList[i].aid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -2)
                    {
                        if (mMyBuyList[i - 1].lv > mMyBuyList[i].lv)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -3)
                    {
                        if (mMyBuyList[i - 1].bid > mMyBuyList[i].bid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -4)
                    {
                        if (mMyBuyList[i - 1].buyout > mMyBuyList[i].buyout)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -5 && mMyBuyList[i - 1].date > mMyBuyList[i].date)
                    {
                        swap = true;
                    }

                    if (swap)
                    {
                        AuctionClass auctionClass = mMyBuyList[i - 1];
                        mMyBuyList[i - 1] = mMyBuyList[i];
                        mMyBuyList[i] = auctionClass;
                        sorted = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same bubble sort, over the sales list.
    /// </summary>
    public virtual void SortMySellList(int nType)
    {
        if (mMySellList != null && mMySellList.Length != 0)
        {
            bool sorted = false;
            while (!sorted)
            {
                sorted = true;
                for (int i = 1; i < mMySellList.Length; i++)
                {
                    bool swap = false;
                    int sortType = nType;
                    if (sortType == 1)
                    {
                        if (mMySellList[i - 1].aid < mMySellList[i].aid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 2)
                    {
                        if (mMySellList[i - 1].lv < mMySellList[i].lv)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 3)
                    {
                        if (mMySellList[i - 1].bid < mMySellList[i].bid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 4)
                    {
                        if (mMySellList[i - 1].buyout < mMySellList[i].buyout)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == 5)
                    {
                        if (mMySellList[i - 1].date < mMySellList[i].date)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -1)
                    {
                        if (mMySellList[i - 1].aid > mMySellList[i].aid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -2)
                    {
                        if (mMySellList[i - 1].lv > mMySellList[i].lv)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -3)
                    {
                        if (mMySellList[i - 1].bid > mMySellList[i].bid)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -4)
                    {
                        if (mMySellList[i - 1].buyout > mMySellList[i].buyout)
                        {
                            swap = true;
                        }
                    }
                    else if (sortType == -5 && mMySellList[i - 1].date > mMySellList[i].date)
                    {
                        swap = true;
                    }

                    if (swap)
                    {
                        AuctionClass auctionClass = mMySellList[i - 1];
                        mMySellList[i - 1] = mMySellList[i];
                        mMySellList[i] = auctionClass;
                        sorted = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes a new bid into every row with the given aid in all four lists. Rows shared between
    /// arrays are written more than once, with the same result each time.
    /// </summary>
    public virtual void UpdateBidPrice(int nAuctionID, int nBid)
    {
        if (!object.ReferenceEquals(mAuctionList, null) && mAuctionList.Length > 0)
        {
            for (int i = 0; i < mAuctionList.Length; i++)
            {
                if (mAuctionList[i].aid == nAuctionID)
                {
                    mAuctionList[i].bid = nBid;
                }
            }
        }

        if (!object.ReferenceEquals(mUsableList, null) && mUsableList.Length > 0)
        {
            for (int i = 0; i < mUsableList.Length; i++)
            {
                if (mUsableList[i].aid == nAuctionID)
                {
                    mUsableList[i].bid = nBid;
                }
            }
        }

        if (!object.ReferenceEquals(mMyBuyList, null) && mMyBuyList.Length > 0)
        {
            for (int i = 0; i < mMyBuyList.Length; i++)
            {
                if (mMyBuyList[i].aid == nAuctionID)
                {
                    mMyBuyList[i].bid = nBid;
                }
            }
        }

        if (!object.ReferenceEquals(mMySellList, null) && mMySellList.Length > 0)
        {
            for (int i = 0; i < mMySellList.Length; i++)
            {
                if (mMySellList[i].aid == nAuctionID)
                {
                    mMySellList[i].bid = nBid;
                }
            }
        }
    }

    /// <summary>
    /// Sets the buyer on every row with the given aid in all four lists, in the same way
    /// UpdateBidPrice sets the bid.
    /// </summary>
    public virtual void UpdateBuyer(int nAuctionID, int nBuyer)
    {
        if (!object.ReferenceEquals(mAuctionList, null) && mAuctionList.Length > 0)
        {
            for (int i = 0; i < mAuctionList.Length; i++)
            {
                if (mAuctionList[i].aid == nAuctionID)
                {
                    mAuctionList[i].buyerID = nBuyer;
                }
            }
        }

        if (!object.ReferenceEquals(mUsableList, null) && mUsableList.Length > 0)
        {
            for (int i = 0; i < mUsableList.Length; i++)
            {
                if (mUsableList[i].aid == nAuctionID)
                {
                    mUsableList[i].buyerID = nBuyer;
                }
            }
        }

        if (!object.ReferenceEquals(mMyBuyList, null) && mMyBuyList.Length > 0)
        {
            for (int i = 0; i < mMyBuyList.Length; i++)
            {
                if (mMyBuyList[i].aid == nAuctionID)
                {
                    mMyBuyList[i].buyerID = nBuyer;
                }
            }
        }

        if (!object.ReferenceEquals(mMySellList, null) && mMySellList.Length > 0)
        {
            for (int i = 0; i < mMySellList.Length; i++)
            {
                if (mMySellList[i].aid == nAuctionID)
                {
                    mMySellList[i].buyerID = nBuyer;
                }
            }
        }
    }

    /// <summary>
    /// Clears the selection; on the next draw RenderAuctionEntry finds no selected auction and
    /// calls GetSelectItem.
    /// </summary>
    public virtual void ResetSelectItem()
    {
        mSelectIndex = 0;
        mSelectAuction = null;
        mSelectItem = null;
    }

    /// <summary>
    /// Selects the first row of the current page when nothing is selected. On the All page it only
    /// selects; on the bids and sales pages it also opens the menu that a click on that row would
    /// open.
    /// </summary>
    public virtual void GetSelectItem()
    {
        if (mSelectIndex == 0)
        {
            // Also closes any open menu before selecting.
            mState = eAuctionState.search;
            eAuctionPage page = mPage;
            if (page == eAuctionPage.All)
            {
                if (!mUsableOnly)
                {
                    // For example, on page 2 of a 23-row list this selects element 20 with index
                    // 120; on a page beyond the end of the list nothing is selected.
                    if (mAuctionList != null && mAuctionList.Length > mListPage * 10)
                    {
                        // Selecting here opens no menu on the All page.
                        mSelectIndex = mListPage * 10 + 100;
                        mSelectAuction = mAuctionList[mListPage * 10];
                        mSelectAuction.aid = mAuctionList[mListPage * 10].aid;
                        mSelectItem = ItemData.getItemData(mAuctionList[mListPage * 10].name);
                    }
                }
                else if (mUsableList != null && mUsableList.Length > mListPage * 10)
                {
                    mSelectIndex = mListPage * 10 + 100;
                    mSelectAuction = mUsableList[mListPage * 10];
                    mSelectItem = ItemData.getItemData(mUsableList[mListPage * 10].name);
                }
            }
            else if (page == eAuctionPage.MyBuy)
            {
                // The personal pages always start from element 0, with index 100.
                if (mMyBuyList != null && mMyBuyList.Length > 0)
                {
                    mSelectIndex = 100;
                    mSelectAuction = mMyBuyList[0];
                    mSelectItem = ItemData.getItemData(mMyBuyList[0].name);
                    // Same status rule as a click on the bids page.
                    if (mMyBuyList[0].date == 0)
                    {
                        if (mMyBuyList[0].buyerID == PlayerData.UID)
                        {
                            OpenGetItemMenu();
                        }
                        else
                        {
                            OpenLoseMenu();
                        }
                    }
                    else
                    {
                        OpenBuyMenu();
                    }
                }
            }
            else if (page == eAuctionPage.MySell && mMySellList != null && mMySellList.Length > 0)
            {
                mSelectIndex = 100;
                mSelectAuction = mMySellList[0];
                mSelectItem = ItemData.getItemData(mMySellList[0].name);
                // Same status rule as a click on the sales page.
                if (mMySellList[0].date == 0)
                {
                    if (mMySellList[0].buyerID != 0)
                    {
                        OpenGetMoneyMenu();
                    }
                    else
                    {
                        OpenNoBidMenu();
                    }
                }
                else
                {
                    OpenEditMenu();
                }
            }
        }
    }

    /// <summary>
    /// Drops the auction from each cached list by replacing each field with the shorter array. Null
    /// lists stay null, and lists without the aid are returned unchanged.
    /// </summary>
    public virtual void RemoveItemFromAllList(int nAuctionID)
    {
        mAuctionList = RemoveItemFromList(mAuctionList, nAuctionID);
        mUsableList = RemoveItemFromList(mUsableList, nAuctionID);
        mMyBuyList = RemoveItemFromList(mMyBuyList, nAuctionID);
        mMySellList = RemoveItemFromList(mMySellList, nAuctionID);
    }

    /// <summary>
    /// Returns a new array one element shorter when the aid is found, shifting later elements down
    /// (this also moves elements of the input array). It returns the input unchanged if the aid is
    /// absent or the input is null or empty.
    /// </summary>
    public virtual AuctionClass[] RemoveItemFromList(AuctionClass[] nList, int nAuctionID)
    {
        if (nList != null && nList.Length > 0)
        {
            AuctionClass[] array = null;
            bool found = false;
            for (int i = 0; i < nList.Length; i++)
            {
                if (found)
                {
                    // After a match, each later element moves one slot left, so only the first
                    // match is dropped.
                    nList[i - 1] = nList[i];
                }
                else if (nList[i].aid == nAuctionID)
                {
                    found = true;
                }
            }

            if (found)
            {
                // For example, removing aid 5 from [3, 5, 8] shifts the input to [3, 8, 8], and
                // the copy then keeps the first two elements: [3, 8].
                array = new AuctionClass[nList.Length - 1];
                for (int i = 0; i < nList.Length - 1; i++)
                {
                    array[i] = nList[i];
                }

                return array;
            }

            return nList;
        }

        return nList;
    }

    /// <summary>
    /// Formats remaining minutes. A value of 0 or less reads "ended", under 60 uses minutes, under
    /// 1440 uses hours, and anything longer uses days. The day branch adds 60 minutes before
    /// dividing by 1440, so 1400 minutes still shows in hours while 1440 gives Math.div(1500, 1440)
    /// days.
    /// </summary>
    public virtual string getDisplayTime(int nMinute)
    {
        // Zero or negative minutes read "ended", and that includes a countdown that has run past
        // 0.
        if (nMinute <= 0)
        {
            return "ended";
        }

        if (nMinute < 60)
        {
            // For example, 45 gives "45m".
            return nMinute + "m";
        }

        if (nMinute < 1440)
        {
            // Hours come from Math.div of the minutes by 60.
            return Math.div((float)nMinute, 60f) + "h";
        }

        // The extra 60 minutes shifts the day boundaries one hour later before Math.div is
        // applied.
        return Math.div((float)nMinute + 60f, 1440f) + "d";
    }

    /// <summary>
    /// Coroutine that clears the All lists, locks the buttons and sends the search request a second
    /// later; the reply comes back through onAuctionUpdate. StartCoroutine runs it up to the yield
    /// at once, so the lists are already null when the caller continues.
    /// </summary>
    public virtual IEnumerator AuctionUpdate(string nItem, int nType, int nSort)
    {
        // Nulling the lists makes RenderAuctionList show the waiting notice until onAuctionUpdate
        // fills them.
        mAuctionList = null;
        mUsableList = null;
        // Returning to search closes any open menu.
        mState = eAuctionState.search;
        // An empty search text is sent as "0".
        if (string.Empty == nItem)
        {
            // Only the local copy is replaced; mSearchText itself stays empty.
            nItem = "0";
        }

        // The page and selection are reset because the old indices do not apply to the list that
        // is coming.
        mListPage = 0;
        ResetSelectItem();
        // Blocks the page, refresh and type buttons for 2 seconds, which covers the 1-second delay
        // before the request is sent.
        mRequestTime = Time.time + 2f;
        // The request goes out a second after the lists are cleared and the buttons locked.
        yield return new WaitForSeconds(1f);
        Debug.Log("Sending AuctionUpdate Request");
        // The request body is a Hashtable keyed by byte codes.
        Hashtable hashtable = new Hashtable();
        // Keys 21 to 23 carry text, type and sort. Type and sort are sent as 16-bit values through
        // cInt16; operation 231 requests the full list.
        hashtable.Add((byte)21, nItem);
        hashtable.Add((byte)22, PhotonClient.cInt16(nType));
        hashtable.Add((byte)23, PhotonClient.cInt16(nSort));
        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)231, hashtable, true);
    }

    /// <summary>
    /// Rebuilds mAuctionList and mUsableList from a list reply. For each aid it parses the item
    /// string with InventoryClass.readData, works out the display name, type code and usability
    /// from the item, and reads prices, seller and buyer from the parallel fields.
    /// </summary>
    public virtual void onAuctionUpdate(Hashtable data)
    {
        Debug.Log("On Auction Update");
        // Status 1 means the parallel comma-separated fields in keys 32 to 39 hold one entry per
        // auction. The loop reads index i from each array, so each must have at least as many
        // entries as the aid list.
        if (RuntimeServices.EqualityOperator(data[(byte)31], 1))
        {
            // Each field is coerced to a string if it is not one, then split on commas.
            object aidValue = data[(byte)32];
            if (!(aidValue is string))
            {
                aidValue = RuntimeServices.Coerce(aidValue, typeof(string));
            }

            string[] aids = (string[])(object)Stringf.splitToArray((string)aidValue, ",").ToBuiltin(typeof(string));
            object itemValue = data[(byte)33];
            if (!(itemValue is string))
            {
                itemValue = RuntimeServices.Coerce(itemValue, typeof(string));
            }

            string[] items = (string[])(object)Stringf.splitToArray((string)itemValue, ",").ToBuiltin(typeof(string));
            object dateValue = data[(byte)34];
            if (!(dateValue is string))
            {
                dateValue = RuntimeServices.Coerce(dateValue, typeof(string));
            }

            string[] dates = (string[])(object)Stringf.splitToArray((string)dateValue, ",").ToBuiltin(typeof(string));
            object bidValue = data[(byte)35];
            if (!(bidValue is string))
            {
                bidValue = RuntimeServices.Coerce(bidValue, typeof(string));
            }

            string[] bids = (string[])(object)Stringf.splitToArray((string)bidValue, ",").ToBuiltin(typeof(string));
            object buyoutValue = data[(byte)36];
            if (!(buyoutValue is string))
            {
                buyoutValue = RuntimeServices.Coerce(buyoutValue, typeof(string));
            }

            string[] buyouts = (string[])(object)Stringf.splitToArray((string)buyoutValue, ",").ToBuiltin(typeof(string));
            object sellerValue = data[(byte)37];
            if (!(sellerValue is string))
            {
                sellerValue = RuntimeServices.Coerce(sellerValue, typeof(string));
            }

            string[] sellers = (string[])(object)Stringf.splitToArray((string)sellerValue, ",").ToBuiltin(typeof(string));
            object sellerIDValue = data[(byte)38];
            if (!(sellerIDValue is string))
            {
                sellerIDValue = RuntimeServices.Coerce(sellerIDValue, typeof(string));
            }

            string[] sellerIDs = (string[])(object)Stringf.splitToArray((string)sellerIDValue, ",").ToBuiltin(typeof(string));
            object buyerIDValue = data[(byte)39];
            if (!(buyerIDValue is string))
            {
                buyerIDValue = RuntimeServices.Coerce(buyerIDValue, typeof(string));
            }

            string[] buyerIDs = (string[])(object)Stringf.splitToArray((string)buyerIDValue, ",").ToBuiltin(typeof(string));
            // The timestamp is taken at reception. Countdowns and the 5-second cache are measured
            // from here.
            mAuctionList = new AuctionClass[aids.Length];
            mAuctionListTime = Time.time;
            if (mAuctionList.Length > 0)
            {
                // Counts the rows flagged usable, to size mUsableList.
                int usableCount = 0;
                for (int i = 0; i < mAuctionList.Length; i++)
                {
                    // Every row is a new object; CompareList below then places these objects into
                    // the personal lists.
                    mAuctionList[i] = new AuctionClass();
                    mAuctionList[i].aid = Stringf.getInteger(aids[i]);
                    // The parsed item supplies the name, lv, mlv, num, owner and att values read
                    // below.
                    InventoryClass inventoryClass = new InventoryClass();
                    inventoryClass.readData(items[i]);
                    mAuctionList[i].name = inventoryClass.name;
                    mAuctionList[i].displayname = ItemData.getName(inventoryClass.name);
                    if (inventoryClass.mlv > 0)
                    {
                        // For example, an item with lv 2 and mlv 5 gets " 2/5" added after its
                        // catalogue name.
                        mAuctionList[i].displayname = mAuctionList[i].displayname + " " + inventoryClass.lv + "/" + inventoryClass.mlv;
                    }

                    // The first letter of the item name picks the type code. Only weapon, armor
                    // and accessory letters ("w", "a", "c") depend on canEquip; the other known
                    // letters always count as usable, and an unknown letter leaves type unset and
                    // the item not usable.
                    string heading = Stringf.getHeading(inventoryClass.name);
                    // The w, a and c rows are usable only if the current character can equip the
                    // item.
                    if (heading == "w")
                    {
                        mAuctionList[i].type = "wep";
                        if (CharacterData.current.canEquip(inventoryClass.name))
                        {
                            mAuctionList[i].isUsable = true;
                        }
                    }
                    else if (heading == "a")
                    {
                        mAuctionList[i].type = "arm";
                        if (CharacterData.current.canEquip(inventoryClass.name))
                        {
                            mAuctionList[i].isUsable = true;
                        }
                    }
                    else if (heading == "c")
                    {
                        mAuctionList[i].type = "acc";
                        if (CharacterData.current.canEquip(inventoryClass.name))
                        {
                            mAuctionList[i].isUsable = true;
                        }
                    }
                    else if (heading == "b")
                    {
                        // The b, t and p rows and the other known letters are always usable.
                        mAuctionList[i].type = "sho";
                        mAuctionList[i].isUsable = true;
                    }
                    else if (heading == "t")
                    {
                        mAuctionList[i].type = "trn";
                        mAuctionList[i].isUsable = true;
                    }
                    else if (heading == "p")
                    {
                        mAuctionList[i].type = "pet";
                        mAuctionList[i].isUsable = true;
                    }
                    else if (heading == "f")
                    {
                        mAuctionList[i].type = "fld";
                        mAuctionList[i].isUsable = true;
                    }
                    else if (heading == "d")
                    {
                        mAuctionList[i].type = "fod";
                        mAuctionList[i].isUsable = true;
                    }
                    else if (heading == "m")
                    {
                        mAuctionList[i].type = "mat";
                        mAuctionList[i].isUsable = true;
                    }
                    else if (heading == "r")
                    {
                        mAuctionList[i].type = "rcp";
                        mAuctionList[i].isUsable = true;
                    }
                    else if (heading == "n")
                    {
                        mAuctionList[i].type = "pin";
                        mAuctionList[i].isUsable = true;
                    }
                    else if (heading == "k")
                    {
                        mAuctionList[i].type = "key";
                        mAuctionList[i].isUsable = true;
                    }
                    else if (heading == "o")
                    {
                        mAuctionList[i].type = "mnt";
                        mAuctionList[i].isUsable = true;
                    }

                    if (mAuctionList[i].isUsable)
                    {
                        usableCount += 1;
                    }

                    mAuctionList[i].num = inventoryClass.num;
                    // A date of 0 marks a finished auction in the lists and menus.
                    mAuctionList[i].date = Stringf.getInteger(dates[i]);
                    mAuctionList[i].owner = inventoryClass.owner;
                    // lv is the catalogue level for the item name, used for the level column; the
                    // item's own lv and mlv are stored as slot and maxSlot.
                    mAuctionList[i].lv = ItemData.getLv(inventoryClass.name);
                    mAuctionList[i].slot = inventoryClass.lv;
                    mAuctionList[i].maxSlot = inventoryClass.mlv;
                    // All eight attribute values are copied.
                    mAuctionList[i].att[0] = inventoryClass.att[0];
                    mAuctionList[i].att[1] = inventoryClass.att[1];
                    mAuctionList[i].att[2] = inventoryClass.att[2];
                    mAuctionList[i].att[3] = inventoryClass.att[3];
                    mAuctionList[i].att[4] = inventoryClass.att[4];
                    mAuctionList[i].att[5] = inventoryClass.att[5];
                    mAuctionList[i].att[6] = inventoryClass.att[6];
                    mAuctionList[i].att[7] = inventoryClass.att[7];
                    // Prices are parsed from the parallel fields with Stringf.getInteger.
                    mAuctionList[i].bid = Stringf.getInteger(bids[i]);
                    mAuctionList[i].buyout = Stringf.getInteger(buyouts[i]);
                    // The seller name and ids come from the parallel fields at the same index.
                    mAuctionList[i].seller = sellers[i];
                    mAuctionList[i].sellerID = Stringf.getInteger(sellerIDs[i]);
                    mAuctionList[i].buyerID = Stringf.getInteger(buyerIDs[i]);
                    mAuctionList[i].icon = IconButton.getIconImage(inventoryClass.name);
                }

                // The usable list holds the same objects as mAuctionList, not copies, so bid and
                // buyer changes made through one are seen by both.
                mUsableList = new AuctionClass[usableCount];
                if (usableCount > 0)
                {
                    int usableIndex = 0;
                    for (int i = 0; i < mAuctionList.Length; i++)
                    {
                        if (mAuctionList[i].isUsable)
                        {
                            // The fresh AuctionClass is replaced straight away by the shared
                            // reference on the next line.
                            mUsableList[usableIndex] = new AuctionClass();
                            mUsableList[usableIndex] = mAuctionList[i];
                            usableIndex += 1;
                        }
                    }
                }

                // Makes matching entries in the personal lists point at the objects of the freshly
                // built main list, so later updates hit one shared instance.
                CompareList(mAuctionList, mMyBuyList);
                CompareList(mAuctionList, mMySellList);
            }

            return;
        }

        // Status 2 also shows a notice; every status other than 1 leaves both lists empty rather
        // than null, which ends the waiting notice.
        if (RuntimeServices.EqualityOperator(data[(byte)31], 2))
        {
            mNotice = Language.getMessage("AuctionGui", 1008);
            mNoticeTime = Time.time + 1f;
        }

        mAuctionList = new AuctionClass[0];
        mUsableList = new AuctionClass[0];
    }

    /// <summary>
    /// Same pattern as AuctionUpdate for the bids page: set the list to null, lock the buttons for
    /// 2 seconds, wait a second, then send the player's UID.
    /// </summary>
    public virtual IEnumerator AuctionUpdateBuy()
    {
        mMyBuyList = null;
        mState = eAuctionState.search;
        mListPage = 0;
        ResetSelectItem();
        mRequestTime = Time.time + 2f;
        yield return new WaitForSeconds(1f);
        Debug.Log("Sending AuctionUpdateBuy Request");
        Hashtable hashtable = new Hashtable();
        // The player's UID goes under key 43, as it does in every later request.
        hashtable.Add((byte)43, PlayerData.UID);
        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)232, hashtable, true);
    }

    /// <summary>
    /// Status is in key 21 here, and the refund amount in key 22 is shown as a notice when above
    /// zero.
    /// </summary>
    public virtual void onAuctionUpdateBuy(Hashtable data)
    {
        Debug.Log("onAuctionUpdateBuy");
        if (RuntimeServices.EqualityOperator(data[(byte)21], 1))
        {
            // The refund is read before the rows and reported after they are built.
            int refund = RuntimeServices.UnboxInt32(data[(byte)22]);
            // Row fields start at key 31 here, one lower than in onAuctionUpdate, and keys 39 and
            // 23 hold per-row flag strings.
            object aidValue = data[(byte)31];
            if (!(aidValue is string))
            {
                aidValue = RuntimeServices.Coerce(aidValue, typeof(string));
            }

            string[] aids = (string[])(object)Stringf.splitToArray((string)aidValue, ",").ToBuiltin(typeof(string));
            object itemValue = data[(byte)32];
            if (!(itemValue is string))
            {
                itemValue = RuntimeServices.Coerce(itemValue, typeof(string));
            }

            string[] items = (string[])(object)Stringf.splitToArray((string)itemValue, ",").ToBuiltin(typeof(string));
            object dateValue = data[(byte)33];
            if (!(dateValue is string))
            {
                dateValue = RuntimeServices.Coerce(dateValue, typeof(string));
            }

            string[] dates = (string[])(object)Stringf.splitToArray((string)dateValue, ",").ToBuiltin(typeof(string));
            object bidValue = data[(byte)34];
            if (!(bidValue is string))
            {
                bidValue = RuntimeServices.Coerce(bidValue, typeof(string));
            }

            string[] bids = (string[])(object)Stringf.splitToArray((string)bidValue, ",").ToBuiltin(typeof(string));
            object buyoutValue = data[(byte)35];
            if (!(buyoutValue is string))
            {
                buyoutValue = RuntimeServices.Coerce(buyoutValue, typeof(string));
            }

            string[] buyouts = (string[])(object)Stringf.splitToArray((string)buyoutValue, ",").ToBuiltin(typeof(string));
            object sellerValue = data[(byte)36];
            if (!(sellerValue is string))
            {
                sellerValue = RuntimeServices.Coerce(sellerValue, typeof(string));
            }

            string[] sellers = (string[])(object)Stringf.splitToArray((string)sellerValue, ",").ToBuiltin(typeof(string));
            object sellerIDValue = data[(byte)37];
            if (!(sellerIDValue is string))
            {
                sellerIDValue = RuntimeServices.Coerce(sellerIDValue, typeof(string));
            }

            string[] sellerIDs = (string[])(object)Stringf.splitToArray((string)sellerIDValue, ",").ToBuiltin(typeof(string));
            object buyerIDValue = data[(byte)38];
            if (!(buyerIDValue is string))
            {
                buyerIDValue = RuntimeServices.Coerce(buyerIDValue, typeof(string));
            }

            string[] buyerIDs = (string[])(object)Stringf.splitToArray((string)buyerIDValue, ",").ToBuiltin(typeof(string));
            object moneyFlagValue = data[(byte)39];
            if (!(moneyFlagValue is string))
            {
                moneyFlagValue = RuntimeServices.Coerce(moneyFlagValue, typeof(string));
            }

            string[] moneyFlags = (string[])(object)Stringf.splitToArray((string)moneyFlagValue, ",").ToBuiltin(typeof(string));
            object itemFlagValue = data[(byte)23];
            if (!(itemFlagValue is string))
            {
                itemFlagValue = RuntimeServices.Coerce(itemFlagValue, typeof(string));
            }

            string[] itemFlags = (string[])(object)Stringf.splitToArray((string)itemFlagValue, ",").ToBuiltin(typeof(string));
            // The array length follows the aid list, and every other field is read at the same
            // index.
            mMyBuyList = new AuctionClass[aids.Length];
            mMyBuyListTime = Time.time;
            if (mMyBuyList.Length > 0)
            {
                for (int i = 0; i < mMyBuyList.Length; i++)
                {
                    mMyBuyList[i] = new AuctionClass();
                    mMyBuyList[i].aid = Stringf.getInteger(aids[i]);
                    InventoryClass inventoryClass = new InventoryClass();
                    inventoryClass.readData(items[i]);
                    mMyBuyList[i].name = inventoryClass.name;
                    // Display names here get no slot suffix.
                    mMyBuyList[i].displayname = ItemData.getName(inventoryClass.name);
                    string heading = Stringf.getHeading(inventoryClass.name);
                    if (heading == "w")
                    {
                        mMyBuyList[i].type = "wep";
                        if (CharacterData.current.canEquip(inventoryClass.name))
                        {
                            mMyBuyList[i].isUsable = true;
                        }
                    }
                    else if (heading == "a")
                    {
                        mMyBuyList[i].type = "arm";
                        if (CharacterData.current.canEquip(inventoryClass.name))
                        {
                            mMyBuyList[i].isUsable = true;
                        }
                    }
                    else if (heading == "c")
                    {
                        mMyBuyList[i].type = "acc";
                        if (CharacterData.current.canEquip(inventoryClass.name))
                        {
                            mMyBuyList[i].isUsable = true;
                        }
                    }
                    else if (heading == "b")
                    {
                        mMyBuyList[i].type = "sho";
                        mMyBuyList[i].isUsable = true;
                    }
                    else if (heading == "t")
                    {
                        mMyBuyList[i].type = "trn";
                        mMyBuyList[i].isUsable = true;
                    }
                    else if (heading == "p")
                    {
                        mMyBuyList[i].type = "pet";
                        mMyBuyList[i].isUsable = true;
                    }
                    else if (heading == "f")
                    {
                        mMyBuyList[i].type = "fld";
                        mMyBuyList[i].isUsable = true;
                    }
                    else if (heading == "d")
                    {
                        mMyBuyList[i].type = "fod";
                        mMyBuyList[i].isUsable = true;
                    }
                    else if (heading == "m")
                    {
                        mMyBuyList[i].type = "mat";
                        mMyBuyList[i].isUsable = true;
                    }
                    else if (heading == "r")
                    {
                        mMyBuyList[i].type = "rcp";
                        mMyBuyList[i].isUsable = true;
                    }
                    else if (heading == "n")
                    {
                        mMyBuyList[i].type = "pin";
                        mMyBuyList[i].isUsable = true;
                    }
                    else if (heading == "k")
                    {
                        mMyBuyList[i].type = "key";
                        mMyBuyList[i].isUsable = true;
                    }
                    else if (heading == "o")
                    {
                        mMyBuyList[i].type = "mnt";
                        mMyBuyList[i].isUsable = true;
                    }

                    // Count, date, owner, catalogue level and attributes are copied as in
                    // onAuctionUpdate, but slot and maxSlot are not.
                    mMyBuyList[i].num = inventoryClass.num;
                    mMyBuyList[i].date = Stringf.getInteger(dates[i]);
                    mMyBuyList[i].owner = inventoryClass.owner;
                    mMyBuyList[i].lv = ItemData.getLv(inventoryClass.name);
                    mMyBuyList[i].att[0] = inventoryClass.att[0];
                    mMyBuyList[i].att[1] = inventoryClass.att[1];
                    mMyBuyList[i].att[2] = inventoryClass.att[2];
                    mMyBuyList[i].att[3] = inventoryClass.att[3];
                    mMyBuyList[i].att[4] = inventoryClass.att[4];
                    mMyBuyList[i].att[5] = inventoryClass.att[5];
                    mMyBuyList[i].att[6] = inventoryClass.att[6];
                    mMyBuyList[i].att[7] = inventoryClass.att[7];
                    mMyBuyList[i].bid = Stringf.getInteger(bids[i]);
                    mMyBuyList[i].buyout = Stringf.getInteger(buyouts[i]);
                    mMyBuyList[i].seller = sellers[i];
                    mMyBuyList[i].sellerID = Stringf.getInteger(sellerIDs[i]);
                    mMyBuyList[i].buyerID = Stringf.getInteger(buyerIDs[i]);
                    // These flag checks compare the auction object itself with "1".
                    if (RuntimeServices.EqualityOperator(mMyBuyList[i], "1"))
                    {
                        mMyBuyList[i].getMoney = true;
                    }

                    if (RuntimeServices.EqualityOperator(mMyBuyList[i], "1"))
                    {
                        mMyBuyList[i].getItem = true;
                    }

                    mMyBuyList[i].icon = IconButton.getIconImage(inventoryClass.name);
                }

                // These rows replace matching rows in the All and sales lists, so for a shared aid
                // the All page shows the values from the bids reply.
                CompareList(mMyBuyList, mAuctionList);
                CompareList(mMyBuyList, mMySellList);
            }

            // The refund is shown only when it is above zero, and it stays for 4 seconds.
            if (refund > 0)
            {
                mNotice = Language.getMessage("AuctionGui", 1009) + refund + " gil";
                mNoticeTime = Time.time + 4f;
            }

            return;
        }

        // Any other status leaves an empty bids list, with no notice.
        mMyBuyList = new AuctionClass[0];
    }

    /// <summary>
    /// Same pattern as AuctionUpdateBuy, for the sales page.
    /// </summary>
    public virtual IEnumerator AuctionUpdateSell()
    {
        mMySellList = null;
        mState = eAuctionState.search;
        mListPage = 0;
        ResetSelectItem();
        mRequestTime = Time.time + 2f;
        yield return new WaitForSeconds(1f);
        Debug.Log("Sending AuctionUpdateSell Request");
        Hashtable hashtable = new Hashtable();
        hashtable.Add((byte)43, PlayerData.UID);
        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)233, hashtable, true);
    }

    /// <summary>
    /// Rebuilds mMySellList from the sales reply. Status 1 carries parallel row fields in keys 33
    /// to 39, status 2 gives an empty list, and any other status shows a notice for 2 seconds.
    /// </summary>
    public virtual void onAuctionUpdateSell(Hashtable data)
    {
        Debug.Log("onAuctionUpdateSell");
        // Status 2 means nothing is listed; it gives an empty list with no notice.
        if (RuntimeServices.EqualityOperator(data[(byte)31], 2))
        {
            mMySellList = new AuctionClass[0];
        }
        else if (RuntimeServices.EqualityOperator(data[(byte)31], 1))
        {
            RuntimeServices.UnboxInt32(data[(byte)32]);
            object aidValue = data[(byte)33];
            if (!(aidValue is string))
            {
                aidValue = RuntimeServices.Coerce(aidValue, typeof(string));
            }

            string[] aids = (string[])(object)Stringf.splitToArray((string)aidValue, ",").ToBuiltin(typeof(string));
            object itemValue = data[(byte)34];
            if (!(itemValue is string))
            {
                itemValue = RuntimeServices.Coerce(itemValue, typeof(string));
            }

            string[] items = (string[])(object)Stringf.splitToArray((string)itemValue, ",").ToBuiltin(typeof(string));
            object dateValue = data[(byte)35];
            if (!(dateValue is string))
            {
                dateValue = RuntimeServices.Coerce(dateValue, typeof(string));
            }

            string[] dates = (string[])(object)Stringf.splitToArray((string)dateValue, ",").ToBuiltin(typeof(string));
            object bidValue = data[(byte)36];
            if (!(bidValue is string))
            {
                bidValue = RuntimeServices.Coerce(bidValue, typeof(string));
            }

            string[] bids = (string[])(object)Stringf.splitToArray((string)bidValue, ",").ToBuiltin(typeof(string));
            object buyoutValue = data[(byte)37];
            if (!(buyoutValue is string))
            {
                buyoutValue = RuntimeServices.Coerce(buyoutValue, typeof(string));
            }

            string[] buyouts = (string[])(object)Stringf.splitToArray((string)buyoutValue, ",").ToBuiltin(typeof(string));
            object buyerIDValue = data[(byte)38];
            if (!(buyerIDValue is string))
            {
                buyerIDValue = RuntimeServices.Coerce(buyerIDValue, typeof(string));
            }

            string[] buyerIDs = (string[])(object)Stringf.splitToArray((string)buyerIDValue, ",").ToBuiltin(typeof(string));
            object itemFlagValue = data[(byte)39];
            if (!(itemFlagValue is string))
            {
                itemFlagValue = RuntimeServices.Coerce(itemFlagValue, typeof(string));
            }

            string[] itemFlags = (string[])(object)Stringf.splitToArray((string)itemFlagValue, ",").ToBuiltin(typeof(string));
            // The array length follows the aid list.
            mMySellList = new AuctionClass[aids.Length];
            // Timestamp for the sales countdown and the 5-second cache.
            mMySellListTime = Time.time;
            if (mMySellList.Length > 0)
            {
                for (int i = 0; i < mMySellList.Length; i++)
                {
                    mMySellList[i] = new AuctionClass();
                    mMySellList[i].aid = Stringf.getInteger(aids[i]);
                    InventoryClass inventoryClass = new InventoryClass();
                    inventoryClass.readData(items[i]);
                    mMySellList[i].name = inventoryClass.name;
                    mMySellList[i].displayname = ItemData.getName(inventoryClass.name);
                    // Display names get the slot suffix, as in the All reply.
                    if (inventoryClass.mlv > 0)
                    {
                        mMySellList[i].displayname = mMySellList[i].displayname + " " + inventoryClass.lv + "/" + inventoryClass.mlv;
                    }

                    string heading = Stringf.getHeading(inventoryClass.name);
                    if (heading == "w")
                    {
                        mMySellList[i].type = "wep";
                        if (CharacterData.current.canEquip(inventoryClass.name))
                        {
                            mMySellList[i].isUsable = true;
                        }
                    }
                    else if (heading == "a")
                    {
                        mMySellList[i].type = "arm";
                        if (CharacterData.current.canEquip(inventoryClass.name))
                        {
                            mMySellList[i].isUsable = true;
                        }
                    }
                    else if (heading == "c")
                    {
                        mMySellList[i].type = "acc";
                        if (CharacterData.current.canEquip(inventoryClass.name))
                        {
                            mMySellList[i].isUsable = true;
                        }
                    }
                    else if (heading == "b")
                    {
                        mMySellList[i].type = "sho";
                        mMySellList[i].isUsable = true;
                    }
                    else if (heading == "t")
                    {
                        mMySellList[i].type = "trn";
                        mMySellList[i].isUsable = true;
                    }
                    else if (heading == "p")
                    {
                        mMySellList[i].type = "pet";
                        mMySellList[i].isUsable = true;
                    }
                    else if (heading == "f")
                    {
                        mMySellList[i].type = "fld";
                        mMySellList[i].isUsable = true;
                    }
                    else if (heading == "d")
                    {
                        mMySellList[i].type = "fod";
                        mMySellList[i].isUsable = true;
                    }
                    else if (heading == "m")
                    {
                        mMySellList[i].type = "mat";
                        mMySellList[i].isUsable = true;
                    }
                    else if (heading == "r")
                    {
                        mMySellList[i].type = "rcp";
                        mMySellList[i].isUsable = true;
                    }
                    else if (heading == "n")
                    {
                        mMySellList[i].type = "pin";
                        mMySellList[i].isUsable = true;
                    }
                    else if (heading == "k")
                    {
                        mMySellList[i].type = "key";
                        mMySellList[i].isUsable = true;
                    }
                    else if (heading == "o")
                    {
                        mMySellList[i].type = "mnt";
                        mMySellList[i].isUsable = true;
                    }

                    mMySellList[i].num = inventoryClass.num;
                    mMySellList[i].date = Stringf.getInteger(dates[i]);
                    mMySellList[i].owner = inventoryClass.owner;
                    mMySellList[i].lv = ItemData.getLv(inventoryClass.name);
                    mMySellList[i].att[0] = inventoryClass.att[0];
                    mMySellList[i].att[1] = inventoryClass.att[1];
                    mMySellList[i].att[2] = inventoryClass.att[2];
                    mMySellList[i].att[3] = inventoryClass.att[3];
                    mMySellList[i].att[4] = inventoryClass.att[4];
                    mMySellList[i].att[5] = inventoryClass.att[5];
                    mMySellList[i].att[6] = inventoryClass.att[6];
                    mMySellList[i].att[7] = inventoryClass.att[7];
                    mMySellList[i].bid = Stringf.getInteger(bids[i]);
                    mMySellList[i].buyout = Stringf.getInteger(buyouts[i]);
                    // The server does not send seller fields for your own sales, so they are
                    // filled from the current player.
                    mMySellList[i].seller = PlayerData.User;
                    mMySellList[i].sellerID = PlayerData.UID;
                    mMySellList[i].buyerID = Stringf.getInteger(buyerIDs[i]);
                    // Only the item flag exists in this reply, and the text "1" sets getItem.
                    if (itemFlags[i] == "1")
                    {
                        mMySellList[i].getItem = true;
                    }

                    mMySellList[i].icon = IconButton.getIconImage(inventoryClass.name);
                }

                // These rows replace matching rows in the All and bids lists.
                CompareList(mMySellList, mAuctionList);
                CompareList(mMySellList, mMyBuyList);
            }

            return;
        }
        else
        {
            mNotice = Language.getMessage("AuctionGui", 1010);
            mNoticeTime = Time.time + 2f;
            mMySellList = new AuctionClass[0];
        }
    }

    /// <summary>
    /// Sends a bid on the selected auction with operation 234: the UID in key 43, the aid in key 21
    /// and the amount in key 22. Nothing is sent when the selection's aid is 0.
    /// </summary>
    public virtual void AuctionBid(int nBid)
    {
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            Debug.Log("Sending AuctionBid Request");
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)43, PlayerData.UID);
            hashtable.Add((byte)21, mSelectAuction.aid);
            hashtable.Add((byte)22, nBid);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)234, hashtable, true);
        }
    }

    /// <summary>
    /// Handles the bid reply: key 31 is the result, key 32 the aid and key 33 the bid. As an
    /// iterator method, its body runs only when it is enumerated, for example through
    /// StartCoroutine.
    /// </summary>
    public virtual IEnumerator onAuctionBid(Hashtable data)
    {
        Debug.Log("On Auction Bid");
        int result = RuntimeServices.UnboxInt32(data[(byte)31]);
        int auctionID = RuntimeServices.UnboxInt32(data[(byte)32]);
        int bid = RuntimeServices.UnboxInt32(data[(byte)33]);
        // On success, the new bid and buyer are written into every cached list. After a second the
        // bids page is reopened with a forced fetch.
        if (result == 1)
        {
            UpdateBidPrice(auctionID, bid);
            // Your UID becomes the buyer in every list, so the rows show the high-bid star.
            UpdateBuyer(auctionID, PlayerData.UID);
            // Adds the bid to the player's tracked bids, which RenderBuyMenu counts against its
            // limit of 10.
            PlayerData.addAuctionBuyList(auctionID, bid);
            mNotice = Language.getMessage("AuctionGui", 1011);
            mNoticeTime = Time.time + 2f;
            // The one-second wait lets the notice show before the switch to the bids page.
            yield return new WaitForSeconds(1f);
            mMyBuyListTime = Time.time;
            // Reopening resets the page, selection and state, and the forced fetch runs even
            // though the list time was just restamped.
            OpenMyBuyList(true);
        }
        else if (result == -1)
        {
            mNotice = Language.getMessage("AuctionGui", 1012);
            mNoticeTime = Time.time + 2f;
            // Status -1 drops the auction locally; -2 applies the current bid the server returned.
            RemoveItemFromAllList(RuntimeServices.UnboxInt32(data[(byte)32]));
        }
        else if (result == -2)
        {
            mNotice = Language.getMessage("AuctionGui", 1013);
            mNoticeTime = Time.time + 2f;
            // Writes the bid returned in key 33 into every cached row with this aid.
            UpdateBidPrice(RuntimeServices.UnboxInt32(data[(byte)32]), RuntimeServices.UnboxInt32(data[(byte)33]));
        }
        else
        {
            // Other results only show a notice.
            mNotice = Language.getMessage("AuctionGui", 1014);
            mNoticeTime = Time.time + 2f;
        }
    }

    /// <summary>
    /// Sends operation 237 with the UID and the selected aid; nothing is sent when the aid is 0.
    /// </summary>
    public virtual void AuctionRemoveBid()
    {
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            Debug.Log("Sending AuctionBid Request");
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)43, PlayerData.UID);
            hashtable.Add((byte)21, mSelectAuction.aid);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)237, hashtable, true);
        }
    }

    /// <summary>
    /// Handles the remove-bid reply. On success it waits a second, then drops the row from the bids
    /// list only, leaving the All list's row as it is.
    /// </summary>
    public virtual IEnumerator onAuctionRemoveBid(Hashtable data)
    {
        Debug.Log("On AuctionRemoveBid");
        int result = RuntimeServices.UnboxInt32(data[(byte)31]);
        int auctionID = RuntimeServices.UnboxInt32(data[(byte)32]);
        if (result == 1)
        {
            mNotice = Language.getMessage("AuctionGui", 1015);
            mNoticeTime = Time.time + 2f;
            yield return new WaitForSeconds(1f);
            // RemoveItemFromList returns the list unchanged if the aid is no longer in it.
            mMyBuyList = RemoveItemFromList(mMyBuyList, auctionID);
        }
        else
        {
            mNotice = Language.getMessage("AuctionGui", 1016);
            mNoticeTime = Time.time + 2f;
        }
    }

    /// <summary>
    /// Sends a buyout of the selected auction with operation 236, with the buyout price in key 22;
    /// nothing is sent when the aid is 0.
    /// </summary>
    public virtual void AuctionBuyOut(int nBuyOut)
    {
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            Debug.Log("Sending AuctionBuyout Request");
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)43, PlayerData.UID);
            hashtable.Add((byte)21, mSelectAuction.aid);
            hashtable.Add((byte)22, nBuyOut);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)236, hashtable, true);
        }
    }

    /// <summary>
    /// Handles the buyout reply; key 48 carries the new gil total, which is applied only on
    /// success.
    /// </summary>
    public virtual IEnumerator onAuctionBuyOut(Hashtable data)
    {
        Debug.Log("On Auction BuyOut");
        int result = RuntimeServices.UnboxInt32(data[(byte)31]);
        int auctionID = RuntimeServices.UnboxInt32(data[(byte)32]);
        int gil = RuntimeServices.UnboxInt32(data[(byte)48]);
        if (result == 1)
        {
            PlayerData.Gil = gil;
            mNotice = Language.getMessage("AuctionGui", 1017);
            mNoticeTime = Time.time + 2f;
            // Waits two seconds so the notice is seen before the row disappears, then refreshes
            // the inventory for the bought item.
            yield return new WaitForSeconds(2f);
            // After the delay the row leaves every list at once.
            RemoveItemFromAllList(auctionID);
            ResetAuctionInventory();
            ResetSelectItem();
        }
        else
        {
            // Results -1, -2, -3 and -5 get fixed texts, and any other failure uses a language
            // message.
            if (result == -1)
            {
                mNotice = "Item not found";
            }
            else if (result == -2)
            {
                mNotice = "Not enough money";
            }
            else if (result == -3)
            {
                mNotice = "No empty slot";
            }
            else if (result == -5)
            {
                mNotice = "Item busy";
            }
            else
            {
                mNotice = Language.getMessage("AuctionGui", 1018);
            }

            mNoticeTime = Time.time + 2f;
        }
    }

    /// <summary>
    /// Sends a new listing with operation 235: the slot in key 21 as a 16-bit value and the prices
    /// as plain ints. There is no aid check, since the item comes from the inventory.
    /// </summary>
    public virtual void AuctionSell(int nItemSlot, int nStartPrice, int nBuyout, int nDuration)
    {
        Debug.Log("Sending AuctionSell Request");
        Hashtable hashtable = new Hashtable();
        hashtable.Add((byte)43, PlayerData.UID);
        hashtable.Add((byte)21, PhotonClient.cInt16(nItemSlot));
        hashtable.Add((byte)22, nStartPrice);
        hashtable.Add((byte)23, nBuyout);
        // The duration option 0, 1 or 2 is sent as 1, 3 or 7. Any other value sends no key 24.
        int duration = nDuration;
        if (duration == 0)
        {
            hashtable.Add((byte)24, PhotonClient.cInt16(1));
        }
        else if (duration == 1)
        {
            hashtable.Add((byte)24, PhotonClient.cInt16(3));
        }
        else if (duration == 2)
        {
            hashtable.Add((byte)24, PhotonClient.cInt16(7));
        }

        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)235, hashtable, true);
    }

    /// <summary>
    /// Handles the listing reply. On failure only a notice is shown, and the sell menu stays open.
    /// </summary>
    public virtual IEnumerator onAuctionSell(Hashtable data)
    {
        Debug.Log("onAuction Sell");
        if (RuntimeServices.EqualityOperator(data[(byte)31], 1))
        {
            // On success, gil is not touched: key 49 sets jil, the item leaves the given slot, and
            // the new auction is recorded before the sell page reloads.
            int nItemSlot = RuntimeServices.UnboxInt32(data[(byte)32]);
            int nAuctionID = RuntimeServices.UnboxInt32(data[(byte)33]);
            int nEndTime = RuntimeServices.UnboxInt32(data[(byte)34]);
            int jil = RuntimeServices.UnboxInt32(data[(byte)49]);
            // Jil is set to the total in key 49.
            PlayerData.Jil = jil;
            // The slot comes from the reply, not from the local selection.
            CharacterData.current.deleteInventory(nItemSlot);
            PlayerData.addAuctionSellList(nAuctionID, nEndTime);
            mState = eAuctionState.search;
            // Rebuilding the grid also clears the selection, so the slot just listed is no longer
            // selected.
            ResetAuctionInventory();
            mNotice = Language.getMessage("AuctionGui", 1021);
            mNoticeTime = Time.time + 2f;
            yield return new WaitForSeconds(1f);
            // Forced, so the new listing shows even if the sales page was fetched less than 5
            // seconds ago.
            OpenMySellList(true);
        }
        else
        {
            mNotice = Language.getMessage("AuctionGui", 1022);
            mNoticeTime = Time.time + 1f;
        }
    }

    /// <summary>
    /// Sends operation 238 to end the selected listing at the given bid; nothing is sent when the
    /// aid is 0.
    /// </summary>
    public virtual void AuctionEndBid(int nBid)
    {
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            Debug.Log("Sending AuctionEndBid Request");
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)43, PlayerData.UID);
            hashtable.Add((byte)21, mSelectAuction.aid);
            hashtable.Add((byte)22, nBid);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)238, hashtable, true);
        }
    }

    /// <summary>
    /// Handles the end-now reply. On success key 48 sets gil, the notice shows the final bid, and
    /// the row leaves every list at once, with no delay.
    /// </summary>
    public virtual void onAuctionEndBid(Hashtable data)
    {
        Debug.Log("On AuctionEndBid");
        int result = RuntimeServices.UnboxInt32(data[(byte)31]);
        int auctionID = RuntimeServices.UnboxInt32(data[(byte)32]);
        int bid = RuntimeServices.UnboxInt32(data[(byte)33]);
        int gil = RuntimeServices.UnboxInt32(data[(byte)48]);
        if (result == 1)
        {
            mNotice = Language.getMessage("AuctionGui", 1023) + bid + " gil";
            mNoticeTime = Time.time + 3f;
            PlayerData.Gil = gil;
            RemoveItemFromAllList(auctionID);
            ResetSelectItem();
            return;
        }

        int error = result;
        if (error == -1)
        {
            mNotice = Language.getMessage("AuctionGui", 1026);
            // -1 also drops the row locally.
            RemoveItemFromAllList(auctionID);
        }
        else if (error == -2)
        {
            mNotice = "Item condition has changed";
        }
        else if (error == -5)
        {
            mNotice = "Item busy";
        }
        else
        {
            mNotice = Language.getMessage("AuctionGui", 1024);
        }

        mNoticeTime = Time.time + 2f;
    }

    /// <summary>
    /// Sends operation 239 to cancel the selected listing; nothing is sent when the aid is 0.
    /// </summary>
    public virtual void AuctionCancel()
    {
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            Debug.Log("Sending AuctionCancel Request");
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)43, PlayerData.UID);
            hashtable.Add((byte)21, mSelectAuction.aid);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)239, hashtable, true);
        }
    }

    /// <summary>
    /// Handles the cancel reply. On result 1 it sets jil from key 49, waits a second, then removes
    /// the listing from the player's tracked sales and from every cached list, and rebuilds the
    /// inventory grid.
    /// </summary>
    public virtual IEnumerator onAuctionCancel(Hashtable data)
    {
        Debug.Log("On AuctionCancel");
        int result = RuntimeServices.UnboxInt32(data[(byte)31]);
        int auctionID = RuntimeServices.UnboxInt32(data[(byte)32]);
        int jil = RuntimeServices.UnboxInt32(data[(byte)49]);
        if (result == 1)
        {
            PlayerData.Jil = jil;
            mNotice = Language.getMessage("AuctionGui", 1025);
            mNoticeTime = Time.time + 2f;
            yield return new WaitForSeconds(1f);
            PlayerData.removeAuctionSellList(auctionID);
            RemoveItemFromAllList(auctionID);
            ResetAuctionInventory();
            ResetSelectItem();
        }
        else if (result == 2)
        {
            // Negative codes are only checked inside the status 2 branch.
            int error = result;
            if (error == -1)
            {
                mNotice = Language.getMessage("AuctionGui", 1026);
                RemoveItemFromAllList(auctionID);
            }
            else if (error == -2)
            {
                mNotice = Language.getMessage("AuctionGui", 1027);
            }
            else if (error == -3)
            {
                mNotice = "No empty slot";
            }
            else if (error == -5)
            {
                mNotice = "Item busy";
            }
            else
            {
                mNotice = Language.getMessage("AuctionGui", 1024);
            }

            mNoticeTime = Time.time + 2f;
        }
    }

    /// <summary>
    /// Sends operation 240 to collect the proceeds of the selected listing, with the bid in key 22;
    /// nothing is sent when the aid is 0.
    /// </summary>
    public virtual void AuctionGetMoney(int nBid)
    {
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            Debug.Log("Sending AuctionGetMoney Request");
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)43, PlayerData.UID);
            hashtable.Add((byte)21, mSelectAuction.aid);
            hashtable.Add((byte)22, nBid);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)240, hashtable, true);
        }
    }

    /// <summary>
    /// Handles the collect-money reply. On success key 48 sets gil, and the notice shows the amount
    /// from key 33.
    /// </summary>
    public virtual IEnumerator onAuctionGetMoney(Hashtable data)
    {
        Debug.Log("On AuctionGetMoney");
        int result = RuntimeServices.UnboxInt32(data[(byte)31]);
        int auctionID = RuntimeServices.UnboxInt32(data[(byte)32]);
        int bid = RuntimeServices.UnboxInt32(data[(byte)33]);
        int gil = RuntimeServices.UnboxInt32(data[(byte)48]);
        if (result == 1)
        {
            PlayerData.Gil = gil;
            mNotice = Language.getMessage("AuctionGui", 1031) + bid + "gil!";
            mNoticeTime = Time.time + 2f;
            // The selection is cleared before the delay so the menu cannot be used again while the
            // row is still shown.
            ResetSelectItem();
            yield return new WaitForSeconds(1f);
            RemoveItemFromAllList(auctionID);
            // Cleared again, because during the wait the entry panel may have selected a row,
            // possibly the one just removed.
            ResetSelectItem();
        }
        else
        {
            // -1 and -3 also drop the row locally; the other failures leave it in place.
            int error = result;
            if (error == -1)
            {
                mNotice = Language.getMessage("AuctionGui", 1026);
                RemoveItemFromAllList(auctionID);
            }
            else if (error == -2)
            {
                mNotice = "Get money error";
            }
            else if (error == -3)
            {
                mNotice = Language.getMessage("AuctionGui", 1032);
                RemoveItemFromAllList(auctionID);
            }
            else if (error == -5)
            {
                mNotice = "Item busy";
            }
            else
            {
                mNotice = Language.getMessage("AuctionGui", 1033);
            }

            mNoticeTime = Time.time + 2f;
        }
    }

    /// <summary>
    /// Sends operation 241 to collect the selected won item; nothing is sent when the aid is 0.
    /// </summary>
    public virtual void AuctionGetItem()
    {
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            Debug.Log("Sending AuctionGetItem Request");
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)43, PlayerData.UID);
            hashtable.Add((byte)21, mSelectAuction.aid);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)241, hashtable, true);
        }
    }

    /// <summary>
    /// Handles the collect-item reply. On success it clears the selection, waits a second, then
    /// removes the row from every list and rebuilds the inventory grid.
    /// </summary>
    public virtual IEnumerator onAuctionGetItem(Hashtable data)
    {
        Debug.Log("On AuctionGetItem");
        int result = RuntimeServices.UnboxInt32(data[(byte)31]);
        int auctionID = RuntimeServices.UnboxInt32(data[(byte)32]);
        if (result == 1)
        {
            mNotice = Language.getMessage("AuctionGui", 1034);
            mNoticeTime = Time.time + 2f;
            ResetSelectItem();
            yield return new WaitForSeconds(1f);
            RemoveItemFromAllList(auctionID);
            ResetAuctionInventory();
            // Cleared again for the same reason as in onAuctionGetMoney.
            ResetSelectItem();
        }
        else
        {
            // Same result handling as onAuctionGetMoney: -1 and -3 also drop the row.
            int error = result;
            if (error == -1)
            {
                mNotice = Language.getMessage("AuctionGui", 1026);
                RemoveItemFromAllList(auctionID);
            }
            else if (error == -2)
            {
                mNotice = "Get item error";
            }
            else if (error == -3)
            {
                mNotice = Language.getMessage("AuctionGui", 1035);
                RemoveItemFromAllList(auctionID);
            }
            else if (error == -5)
            {
                mNotice = "Item busy";
            }
            else
            {
                mNotice = Language.getMessage("AuctionGui", 1036);
            }

            mNoticeTime = Time.time + 2f;
        }
    }

    /// <summary>
    /// Sends operation 242 to take back an unsold listing; nothing is sent when the aid is 0.
    /// </summary>
    public virtual void AuctionRetrieve()
    {
        if (mSelectAuction != null && mSelectAuction.aid != 0)
        {
            Debug.Log("Sending AuctionRetrieve Request");
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)43, PlayerData.UID);
            hashtable.Add((byte)21, mSelectAuction.aid);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)242, hashtable, true);
        }
    }

    /// <summary>
    /// Handles the retrieve reply. The aid is read from key 32 only on success, after the delay.
    /// </summary>
    public virtual IEnumerator onAuctionRetrieve(Hashtable data)
    {
        Debug.Log("On AuctionRetrieve");
        if (RuntimeServices.EqualityOperator(data[(byte)31], 1))
        {
            mNotice = Language.getMessage("AuctionGui", 1037);
            mNoticeTime = Time.time + 2f;
            ResetSelectItem();
            yield return new WaitForSeconds(1f);
            int auctionID = RuntimeServices.UnboxInt32(data[(byte)32]);
            RemoveItemFromAllList(auctionID);
            ResetAuctionInventory();
            // Cleared again because the entry panel may have selected a row during the wait.
            ResetSelectItem();
        }
        else
        {
            mNotice = Language.getMessage("AuctionGui", 1038);
            mNoticeTime = Time.time + 2f;
        }
    }

    /// <summary>
    /// Applies an outbid message for an auction: shows who placed the new bid and updates matching
    /// rows and the current selection.
    /// </summary>
    public virtual void GetOutBidMesssage(int nAuctionID, int nBid, int nBuyerID, string nBidderName)
    {
        // An outbid notice updates only rows where you are the current high bidder. If the new bid
        // equals the buyout, the auction is marked ended (date 0).
        mNotice = nBidderName + Language.getMessage("AuctionGui", 1040);
        mNoticeTime = Time.time + 2f;
        // Only the All, usable and bids lists are scanned; mMySellList is not.
        if (!object.ReferenceEquals(mAuctionList, null) && mAuctionList.Length > 0)
        {
            for (int i = 0; i < mAuctionList.Length; i++)
            {
                if (mAuctionList[i].aid == nAuctionID && mAuctionList[i].buyerID == PlayerData.UID)
                {
                    mAuctionList[i].bid = nBid;
                    mAuctionList[i].buyerID = nBuyerID;
                    // For example, a buyout of 500 and a new bid of 500 set date 0, which the
                    // lists and menus treat as finished.
                    if (mAuctionList[i].buyout == nBid)
                    {
                        mAuctionList[i].date = 0;
                    }
                }
            }
        }

        if (!object.ReferenceEquals(mUsableList, null) && mUsableList.Length > 0)
        {
            for (int i = 0; i < mUsableList.Length; i++)
            {
                if (mUsableList[i].aid == nAuctionID && mUsableList[i].buyerID == PlayerData.UID)
                {
                    mUsableList[i].bid = nBid;
                    mUsableList[i].buyerID = nBuyerID;
                    if (mUsableList[i].buyout == nBid)
                    {
                        mUsableList[i].date = 0;
                    }
                }
            }
        }

        if (!object.ReferenceEquals(mMyBuyList, null) && mMyBuyList.Length > 0)
        {
            for (int i = 0; i < mMyBuyList.Length; i++)
            {
                if (mMyBuyList[i].aid == nAuctionID && mMyBuyList[i].buyerID == PlayerData.UID)
                {
                    mMyBuyList[i].bid = nBid;
                    mMyBuyList[i].buyerID = nBuyerID;
                    if (mMyBuyList[i].buyout == nBid)
                    {
                        mMyBuyList[i].date = 0;
                    }
                }
            }
        }

        // If the outbid auction is the one on screen and it was bought out, the lose menu opens at
        // once.
        if (mSelectAuction != null && mSelectAuction.aid == nAuctionID)
        {
            // If the selection is one of the rows above, these writes repeat the same values.
            mSelectAuction.bid = nBid;
            mSelectAuction.buyerID = nBuyerID;
            if (mSelectAuction.buyout == nBid)
            {
                mSelectAuction.date = 0;
                // Opening the lose menu here replaces any menu that was open.
                OpenLoseMenu();
            }
        }
    }
}
