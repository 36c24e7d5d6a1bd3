/// <summary>
/// Holds game-wide settings as static, non-const fields, so any code can reassign them at runtime.
/// The ad cooldown works out to 60*60 = 3600 seconds and a day to 60*60*24 = 86400 seconds. Button
/// IDs use the range 1 to 100, and 101 is set apart for the shop's ad reward. The remaining fields
/// hold prices, the iOS frame rate, the portal start and end pair, default gift IDs and the shop's
/// role cap.
/// </summary>
public class AppConfig {
    //购买角色的价钱
    public static int BuyRolePrice = 200;
    //看广告后，一小时内都不会触发广告
    public static int LookADDistTotalSeconds = 60 * 60;
    //一天的总秒数
    public static int OneDayTotalSeconds = 60 * 60 * 24;
    //ios的帧率
    public static int TargetFrameRateIOS = 30;
    //游戏开局，角色出现的入口的起始位置
    public static float GamePortal_Start = 0.33f;
    public static float GamePortal_End = 0.6f;
    //礼物角色只选择超级贝贝的id
    public static int DefaultGiftRoleID = 1;
    //礼物角色id只选择秋天
    public static int DefaultGiftThemeID = 4;
    //按钮标记1-100 
    //开始游戏
    public static int Button_1_StartGame = 1;
    //游戏设置
    public static int Button_2_GameSetting = 2;
    //商店
    public static int Button_3_Shop = 3;
    //其他游戏
    public static int Button_4_OtherGame = 4;
    //回家(游戏结束的时候， 返回的id)
    public static int Button_5_GoMainPage = 5;
    //查看排行榜
    public static int Button_7_OpenRank = 7;
    //关闭游戏
    public static int Button_8_CloseOurGame = 8;
    //打开砸金蛋游戏
    public static int Button_9_OpenTheEggs = 9;
    //打开疯狂寿司机游戏
    public static int Button_10_OpenSuShi = 10;
    //打开捡鱼收鱼游戏
    public static int Button_11_OpenFish = 11;
    //打开冰淇淋联系人
    public static int Button_12_OpenCream = 12;
    //商店看广告回馈
    public static int Button_101_OpenADforShop = 101;
    //商店最大授权角色的数目
    public static int ShopMaxRoleCount = 6;
}
