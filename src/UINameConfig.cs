/// <summary>
/// Defines public static string fields holding slash-separated paths, mostly a folder and a name
/// such as "tips/GoodsTips" or "pvp/PVPWinView", and a few with no folder such as "AlertView".
/// Folder names differ in case between groups, for example "treasureBox/" and "Treasure/", so two
/// paths that differ only in case are different strings. The fields are neither const nor readonly,
/// so any code can reassign one, and every later reader sees the new value.
/// </summary>
public class UINameConfig
{
    public static string TipsUIPanel = "tips/GoodsTips";
    public static string EquipTipsUIPanel = "tips/EquipTips";
    public static string HuStoneTips = "tips/HuStoneTips";
    public static string AlertUIPanel = "AlertView";//通用Alert		
    public static string LoadingUIPanel = "loadingUI";
    public static string MessageUIPanel = "Message";
    public static string SystemMessageUIPanel = "SystemMessage";
    public static string MiddleMessage = "MiddleMessage";
    public static string TaskMessageUIPanel = "TaskMessage";//任务提示面板

    public static string LoginUIPanel = "loginUI";
    public static string CreateUIPanel = "create/createPanel";

    public static string ControlPadPanel = "ControlPadPanel";

    public static string MainUIPanel = "MainUI/MainUI";
    public static string MainLeftView = "MainUI/MainLeftView";
    public static string TeamMainView = "MainUI/TeamMainView";
    public static string FigureUIPanel = "figure/FigureView";
    public static string KillValueIntroduction = "figure/KillValueIntroduction";

    public static string OtherFigureUIPanel = "figure/OtherView";
    public static string BagPanel = "figure/BagView";
    public static string StockView = "figure/StockView";
    public static string OpenGridView = "figure/OpenGridView";//开启页面

    public static string CheatUIPanel = "cheat/Cheat";
    public static string CameraCheatUIPanel = "cheat/CameraCheat";

    public static string ChatPanel = "chat/ChatView";
    public static string SpeakView = "chat/SpeakView";
    public static string ChatSettingView = "chat/ChatSettingView";
    public static string ChatLookPanel = "chat/ChatLookView";

    public static string ModelUIPanel = "ModelUIPanel";
    public static string WorldMap = "WorldMap";
    public static string PauseMenu = "PauseMenu";
    public static string SceneComplete = "SceneComplete";

    public static string TaskPanel = "Task/TaskPanel";
    public static string TaskView = "Task/TaskView";
    public static string NpcDialog = "Task/NpcDialog";
    public static string NpcDialogNW = "Task/NpcDialogNW";
    public static string TaskRewardsView = "Task/TaskRewardsView";
    public static string TaskTipsView = "Task/TaskTipsView";
    public static string TaskSjResult = "Task/TaskSjResult";

    //装备洗练
    public static string EquipStoneMosaic = "Equip/EquipStoneMosaic";
    public static string EquipStoneUpdate = "Equip/EquipStoneUpdate";//装备洗练

    public static string EquipUIPanel = "Equip/EquipView";
    public static string MosaicView = "Equip/MosaicView";
    public static string EquipSuitTips = "Equip/EquipSuitTips";
    public static string EquipWashTips = "Equip/EquipWashIntroduction";
    public static string EquipWashAlert = "Equip/EquipAlert";
    public static string CombineView = "Equip/CombineView";

    public static string HuStoneView = "HuStone/HuStoneView";

    public static string EquipSuitPanel = "Equip/EquipSuit";

    public static string MailView = "mail/MailView";
    public static string MailGoodsTips = "mail/MailGoodsTips";

    //副本模块
    public static string DungeonTowerStoreNew = "Dungeon/DungeonTowerStoreNew";//试炼天关商店
    public static string DungeonTowerStore = "Dungeon/DungeonTowerStore";//试炼天关商店
    public static string DungeonDetail = "Dungeon/DungeonDetail";
    public static string DungeonMap = "Dungeon/DungeonMap";
    public static string PartnerView = "partner/PartnerView";
    public static string PartnerInfoView = "partner/PartnerInfoView";
    public static string PartnerSignetView = "partner/PartnerSignetView";
    public static string PartnerUseExpTip = "partner/useExpTip";
	public static string PartnerLookPanel = "partner/PartnerLookView";
    public static string PartnerStarSucessTip = "partner/starSucessTip";

    public static string DungeonResultAlter = "Dungeon/DungeonResultAlter";
    public static string DungeonVictoryResultAlter = "Dungeon/DungeonVictoryResultAlter";
    public static string DungeonWaitForEnter = "Dungeon/DungeonWaitForEnter";
    public static string DungeonWaitForAgree = "Dungeon/DungeonWaitForAgree";
    public static string DungeonGetStarGift = "Dungeon/DungeonGetStarGift";
    public static string DungeonTowerSweep = "Dungeon/DungeonTowerSweep";

    public static string DungeonTowerInfoPanel = "Dungeon/DungeonTowerInfoPanel";
    public static string DungeonTowerScreet = "Dungeon/DungeonTowerScreet";         //天关战场
    public static string DungeonBackward = "Dungeon/DungeonBackward";			   // 完成失败奖励

    public static string DungeonDailyInfoPanel = "Dungeon/DungeonDailyInfoPanel";
    public static string DungeonInfoPanel = "Dungeon/DungeonInfoPanel";

    public static string DungeonTraceInfoPanel = "Dungeon/DungeonTraceInfoPanel";//寻龙

    public static string DungeonTraceView = "Dungeon/DungeonTraceView";
    public static string DungeonTeamTips = "Dungeon/DungeonTeamTips";
    public static string DungeonTraceBuyDiceTip = "Dungeon/DungeonTraceBuyDiceTip";
    public static string DungeonRankView = "Dungeon/DungeonRankView";
    public static string DungeonTraceSpecailView = "Dungeon/DungeonTraceSpecailView";

    //多人副本
    public static string DungeonMasterInfoPanel = "Dungeon/DungeonMasterInfoPanel";

    public static string DungeonPetInfoPanel = "Dungeon/DungeonPetInfoPanel";

    public static string DiamondView = "pay/DiamondPayView";
    public static string GoldView = "pay/GoldPayView";
    public static string TiliView = "pay/TiliPayView";
    public static string ReliveView = "ReliveView";
    public static string SkillView = "skill/SkillView";

    public static string TreasureBoxView = "treasureBox/TreasureBoxView";
    public static string TreasureView = "Treasure/TreasureView";
    public static string TreasureBuy = "treasureBox/buy";
    public static string TreasureBoxGetTip = "treasureBox/getTip";
    public static string CollectView = "Collect";
    public static string MallBuyView = "mall/BuyView";
    public static string MallPayView = "PayView";
    public static string MapView = "map/MapView";
    
    
    public static string VentureTaskTip = "figure/VentureTaskTip";

    public static string VentureKingTip = "figure/VentureKingTip";

    public static string GetWayTips = "GetWay/GetWayTips";

    public static string PKView = "pkMode/PKModeUI";
    public static string PKViewAlert = "pkMode/PKModeAlert";
    public static string VentureView = "venture/VentureView";
    public static string VentureVoteView = "venture/voteView";

    public static string PvpView = "pvp/PVPView";
    public static string PvpFailView = "pvp/PVPFailView";
    public static string PvpFightView = "pvp/PVPFightView";
    public static string PvpWinView = "pvp/PVPWinView";
    public static string PvpMatchView = "pvp/PVPMatchView";
    public static string ThreeVsMatchView = "pvp/ThreeVsMatchView";
    public static string PvpDescView = "pvp/PVPDescView";
    public static string PvpUpgradeView = "pvp/PVPUpgradeView";
    public static string PvpAwardView = "pvp/PVPAwardView";

    public static string WarView = "War/WarView";

    public static string AncientWarView = "AncientWar/AncientWarView";
    public static string WarRewardView = "WarResult/AncientRewardView";

    public static string TenVsTenView = "TenVsTen/TenVsTenView";
    public static string TenVsTenRankView = "TenVsTen/TenVsTenRankView";

    public static string BuffShopView = "BuffShop/BuffShopView";
    public static string BuffStateView = "BuffShop/BuffStateView";
    public static string AncientTips = "AncientWar/AncientTips";
    public static string WarScoreRankView = "AncientWar/WarScoreRankView";
    public static string ArenaView = "Arena/ArenaView";
    public static string ArenaRankView = "Arena/ArenaRankView";
    public static string AreanAwardView = "Arena/ArenaAwardView";
    public static string ArenaReportView = "Arena/ArenaReportView";
    public static string ArenaReadyView = "Arena/ArenaReadyView";
    public static string ArenaChallengeView = "Arena/ArenaChallengeView";
    public static string ArenaWinView = "Arena/ArenaWinView";
    public static string ArenaFailView = "Arena/ArenaFailView";
    public static string ArenaFightView = "Arena/ArenaFightView";
    public static string ArenaPartnarView = "Arena/PartnerView";
    public static string AreanAwardTips = "Arena/ArenaAwardTips";

    public static string EquipTipsView = "Equip/EquipToolTips";
    //道具tips界面
    public static string ToolTipsView = "ToolTips";

    //组队
    public static string TeamView = "Team/TeamView";
    public static string DungeonTeamView = "Team/DungeonTeamView";
    public static string TeamInvite = "Team/TeamInvite";
    public static string TeamInvitation = "Team/TeamInvitation";
    public static string TeamApply = "Team/TeamApply";

    public static string ExchangeView = "exchange/ExchangeView";

    public static string FriendView = "friend/FriendView";
    public static string GuildListView = "guild/GuildListView"; 

    public static string NewBieGuidView = "NewBie/NewBie";
    public static string StoryTalkView = "NewBie/TalkView";
    public static string StoryPhotoView = "NewBie/PhotoView";

    public static string AccessGoodsView = "figure/AccessGoods";

    public static string SkillLearnView = "skill/LearnSkill";

    public static string PartnerGoodsView = "partner/PartnerGoods";

    public static string WorldBossView = "WorldBoss/WorldBossView";
    public static string WorldBossViewNew = "WorldBoss/WorldBossWindowNew";
    public static string WorldBossDamagePanel = "WorldBoss/WorldBossDamagePanel";
    public static string WorldBossIntroduction = "WorldBoss/WorldBossIntroduction";

    public static string WorldBossResult = "result/WorldBossResult";
    public static string TraderView = "trader/TraderView";
    public static string TraderTipsView = "trader/TraderTipsView";

    public static string ActivityPanel = "MainUI/ActivityPanel";
    public static string SystemConfigView = "SystemConfig/SystemConfig";
    public static string SystemService = "SystemConfig/SystemService";
    public static string SystemExView = "SystemConfig/SystemExView";

    public static string HPPoolView = "MainUI/HPPool";
    public static string UIMenu = "Menu/FriendMenu";

    public static string VIP = "vip/VipView";

    public static string TitleBar = "Titlebar";

    public static string DailyView = "Daily/DailyView";
    public static string DailyBoxView = "Daily/DailyBox";
    public static string ShopView = "shop/ShopView";
    public static string ShopBuyBaseView = "shop/ShopBuyBaseView";
    public static string SellView = "sell/SellView";
    public static string SellSelectView = "sell/SellSelectView";
    public static string LittleHelpView = "LittleHelp/LittleHelpView";


    public static string WingView = "wing/WingView";

    public static string MessWarView = "MessWar/MessWarView";
    public static string MessWarRankPanel = "MessWar/MessWarRankPanel";
    public static string MessWarResult = "result/MessWarResult";

    public static string WanfaView = "Wanfa/WanfaView";

    public static string DungeonJuqingView = "Dungeon/DungeonJuqingView";
    public static string DungeonMultiView = "Dungeon/DungeonMultiView";
    public static string DungeonDailyView = "Dungeon/DungeonDailyView";
    public static string DungeonTowerView = "Dungeon/DungeonTowerView";
    public static string DungeonSweepView = "Dungeon/DungeonSweepView";
    public static string DungeonTowerResult = "Dungeon/DungeonTowerResult";
    public static string DungeonFailResultAlter = "Dungeon/DungeonFailResultAlter";
    public static string DungeonVictoryResult = "result/DungeonVictoryResult";
    public static string DungeonTowerFirstReward = "result/DungeonTowerFirstReward";
    public static string DungeonPromotePower = "Dungeon/DungeonPromotePower";
    public static string DungeonThreeGiftView = "Dungeon/DungeonThreeGiftView";

    public static string DungeonTraceGiftView = "Dungeon/DungeonTraceGiftView";
    public static string DungeonBuyTimesView = "Dungeon/DungeonBuyTimesView";
    public static string DungeonVipTips = "Dungeon/DungeonVipTips";

    public static string DungeonPetView = "Dungeon/DungeonPetView";
    public static string DungeonTraceHuilu = "Dungeon/DungeonTraceHuilu";

    public static string DungeonTraceViewOld = "Dungeon/DungeonTraceViewOld";
	
	public static string DungeonMultiIntroduction = "Dungeon/DungeonMultiIntroduction";
	public static string DungeonMultiTowerView = "Dungeon/DungeonMultiTowerView";
	public static string DungeonMultiTowerScreet = "Dungeon/DungeonMultiTowerScreet";
	public static string DungeonMultiTowerResult = "Dungeon/DungeonMultiTowerResult";
    public static string DungeonMultiTowerInfoPanel = "Dungeon/DungeonMultiTowerInfoPanel";


    public static string DungeonPetIntroduction = "Dungeon/DungeonPetIntroduction";

    public static string ShopAlertView = "shop/ShopAlertView";

    public static string HornView = "chat/HornView";
    public static string HornMessageView = "chat/HornMessageView";
    public static string TuJian = "medal/TujianView";
    public static string TuJianSelect = "medal/TujianSelectView";


    public static string MazeView = "Maze/MazeView";

    public static string MazeWaitForAgree = "Maze/MazeWaitForAgree";
    public static string MazeLeftPanel = "Maze/MazeLeftPanel";
    public static string MazeTaskUI = "Maze/MazeTaskUI";
    public static string MazeTaskView = "Maze/MazeTaskView";

    public static string MemtorView = "memtor/MemtorView";
    public static string MemtorLookView = "memtor/MemtorLookView";
    public static string MemtorAlertView = "memtor/MemtorAlertView";
    public static string MemtorDescView = "memtor/MemtorDescView";
    public static string MemtorScoreView = "memtor/MemtorScoreView";

    public static string YuezhanView = "yuezhan/YuezhanView";
    public static string YuezhanResult = "WarResult/YuezhanResult";
	public static string YuezhanRankPanel = "yuezhan/YuezhanRankPanel";
    public static string YuezhanSelectView = "yuezhan/YuezhanSelectView";
    public static string YuezhanEnterView = "yuezhan/YuezhanEnterView";
}
