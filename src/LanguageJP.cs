/*
 * Holds the game's user-facing text as public static fields. These are single strings for headers,
 * popups, result screens, tutorial steps and local notifications, a list of death reasons, and a
 * table of level-up dialogue keyed by level. The text itself is Simplified Chinese. Many strings
 * carry {n} composite-format slots that callers fill, for example with string.Format, and \n
 * breaks that the UI shows as new lines. Every field is static and not readonly, so any code can
 * replace a string at runtime, and every later reader sees the replacement.
 */
using System.Collections.Generic;

public static class LanguageJP
{
    public static string Home_Header_Txt = "主页";
    public static string Shop_Header_Txt = "商店";
    public static string Lib_Header_Txt = "图鉴";
    /// <summary>
    /// Ends with a full-width space, so a rank value appended straight after it stays visually
    /// separated.
    /// </summary>
    public static string Header_Rank_Txt = "等级　";
    /// <summary>
    /// {0} takes the item name; string.Format called without an argument for it throws
    /// FormatException.
    /// </summary>
    public static string Shop_Popup_Buy_Desc_Txt = "{0}要买吗？";
    /// <summary>
    /// The \n puts the unlocked name on its own line above the confirmation text.
    /// </summary>
    public static string Shop_Popup_Unlock_Desc_Txt = "{0}\n已解锁。";
    public static string Shop_Page_Item_Txt = "道具";
    public static string Shop_Page_Event_Txt = "任务";
    /// <summary>
    /// {0} is the remaining count, e.g. 3 gives （还有3个）, with full-width parentheses kept as literal
    /// text.
    /// </summary>
    public static string Shop_Item_Last_Txt = "（还有{0}个）";
    public static string Header_PointName_Txt = "持有金币";
    /// <summary>
    /// {0} is the generation number, e.g. 5 gives 第5代.
    /// </summary>
    public static string Header_CountName_Txt = "第{0}代";
    public static string Lib_Title_Txt = "勇者的战绩";

    /// <summary>
    /// {0} and {1} stand before 月 and 日, so they take month and day; the other four slots are
    /// filled in order. The trailing double \n leaves a blank line between entries when several are
    /// joined into one log text.
    /// </summary>
    public static string Lib_Boss_Time_Win_Txt = "{0}月{1}日 第{2} {3}代战胜{4} {5}\n\n";
    public static string Lib_Boss_Time_Lose_Txt = "{0}月{1}日 第{2} {3}代{4} {5}\n\n";
    /// <summary>
    /// Only three slots and a single \n, so entries of this kind sit tighter than win or lose
    /// entries in the same joined text.
    /// </summary>
    public static string Lib_Boss_Time_None_Txt = "{0}月{1}日\n{2}\n";

    public static string Popup_Lib_Close_Txt = "关闭";
    public static string Popup_Lib_Twitter_Txt = "推特";

    public static string Popup_Boss_Appeared_Txt = "boss出现过啦！";
    /// <summary>
    /// Five slots each; the trailing \n lets several outcomes be joined one per line.
    /// </summary>
    public static string Popup_Boss_Appeared_Win_Txt = "{0}月{1}日{2}时 战胜{3} 获得{4}经验值！\n";
    public static string Popup_Boss_Appeared_Lose_Txt = "{0}月{1}日{2}时 败给{3} 勇者变回剑士！\n";

    public static string Popup_Event_OK_Btn_Txt = "挑战！";
    public static string Popup_Event_AD_Btn_Txt = "看广告立即恢复";
    public static string Popup_Event_Close_Btn_Txt = "返回";

    /// <summary>
    /// The % sign is literal text, not a format code, e.g. 75 renders 成功率：75%.
    /// </summary>
    public static string Event_Item_Pro_Txt = "成功率：{0}%";
    public static string Event_Empty_Title_Txt = "在此解锁任务";
    public static string Event_Empty_Btn_Txt = "解放";
    public static string Event_Warning_Txt = "成功的话能获得大量经验值和金币！失败的话变回剑士！";
    public static string Event_Warning_NoEvent_Txt = "去解锁任务吧。现在好像没有能做的的任务";

    public static string Event_Result_OKBTN_Txt = "前进";
    public static string Event_Result_Win_Title_Txt = "★任务通关！★";
    public static string Event_Result_Lose_Title_Txt = "★好可惜啊★";

    public static string Boss_Result_Win_Title_Txt = "★★YOU WIN!!★★";
    public static string Boss_Result_Lose_Title_Txt = "GAME OVER";
    public static string Boss_Result_Win_Desc_Txt = "击破boss！！发推特，获得狂热模式！※1天2次";
    /// <summary>
    /// {0} sits at the very start, so the text supplied by the caller leads the sentence.
    /// </summary>
    public static string Boss_Result_Lose_Desc_Txt = "{0}发推特获得狂热模式！※1天2次";

    /// <summary>
    /// The &lt;color=red&gt; rich-text tag only turns red when rich text is enabled on the Unity
    /// text component. The template pads nothing: passing 1, 5, 9 gives 1:5:9, so callers who want
    /// 01:05:09 must pad the values first.
    /// </summary>
    public static string Event_Item_WaitTime_Txt = "<color=red>到恢复还剩 {0}:{1}:{2}</color>";
    public static string Event_Time_Clear_Txt = "要看广告来减少等待时间吗？";

    public static string Popup_Level_Up_Txt = "★勇者已进化！！★";
    /// <summary>
    /// {0} takes the new level; the \n moves the share prompt onto a second line.
    /// </summary>
    public static string Popup_Level_Up_Desc_Txt = "恭喜！勇者进化到{0}！\n发推特获得狂热模式！※1天2次";

    public static string Popup_Point_NG_Title_Txt = "注意";
    public static string Popup_Point_NG_Ms_Txt = "金币不足！";

    public static string Popup_Twitter_Title_Txt = "Twitter";
    public static string Popup_Twitter_Cancle_Txt = "删除";
    public static string Popup_Twitter_Post_Txt = "投稿";

    /// <summary>
    /// {0} is the new highest count; the two \n breaks split the message into three lines.
    /// </summary>
    public static string Popup_TapCountUp_Desc_Txt = "哦哦、{0}次！\n最高击打记录更新啦！\n狂热模式来啦！";
    public static string Popup_TapCountUp_Twitter_Txt = "最高击打记录更新！\n发推特吗？";

    /// <summary>
    /// Default share texts below all end with the same link and hashtag; their slots take names or
    /// counts from the caller, and those endings have to be edited in every one of them.
    /// </summary>
    public static string Popup_Twitter_Lib_DefStr_Txt = "{0} market://details?id=com.example.heroes #那个勇者";
    public static string Popup_Twitter_LevelUp_DefStr_Txt = "勇者进化到{0}啦！！大家一起来玩吧！ヾ(*・∀・)/ market://details?id=com.example.heroes #那个勇者";
    public static string Home_Twitter_DefStr_Txt = "自冒险开始已经转生【{0}次】啦！w 大家一起来玩吧！ヾ(*・∀・)/ market://details?id=com.example.heroes #那个勇者";
    public static string Popup_Twitter_Event_Win_DefStr_Txt = "已击破{0}！大家一起来冒险吧ヾ(*・∀・)/ market://details?id=com.example.heroes #那个勇者";
    /// <summary>
    /// Two slots: {0} the opponent named before 战过, {1} the outcome text that follows it.
    /// </summary>
    public static string Popup_Twitter_Event_Lose_DefStr_Txt = "和{0}战过之后，{1}w大家一起来冒险吧ヾ(*・∀・)/ market://details?id=com.example.heroes #那个勇者";
    public static string Popup_Twitter_TapCountUp_DefStr_Txt = "最高击打记录更新！{0}次！ market://details?id=com.example.heroes #那个勇者";

    public static string Common_Yes_Txt = "是";
    public static string Common_No_Txt = "否";

    public static string Popup_Preview_Tutorial_Desc_Txt = "感谢您玩本游戏。\n咱们很有缘啊亲。\n能写下您的评论吗？";
    public static string Popup_Preview_Desc_Txt = "方便的话。\n想听听您的游玩感想。\n能写下您的评论吗？";

    // -------- TUTORIAL LANG START-------- //
    public static string Tutorial_0_1_Txt = "世界和平一去不复返。\n由于邪恶的暗黑神出现，\n各地的怪物飞扬跋扈哦。\n世界迎来末日。\n然后，某一个一直悠闲自在的村子\n安稳的生活，被卷入混沌的漩涡。\n加速般的陷入黑暗。\n历经绝望的村民。\n为了取回村子的和平，\n无名的少年独自走上了旅程・・・";
    public static string Tutorial_1_1_Txt = "教程开始啦。";
    public static string Tutorial_1_2_Txt = "勇者可以自动攻击哦！";
    public static string Tutorial_1_3_Txt = "也可以点击怪物打倒它。";

    public static string Tutorial_2_1_Txt = "瞧，经验值增加了吧。\n就这样继续吧。";

    public static string Tutorial_3_1_Txt = "哇哦，boss出现的好快。";
    public static string Tutorial_3_2_Txt = "哦？？？";

    public static string Tutorial_4_1_Txt = "啥啥啥啥啥！剧情不是这样发展的啊，";
    public static string Tutorial_4_2_Txt = "哦哦  勇者啊！\n居然死了   好逊啊……";

    /// <summary>
    /// Made only of ・ characters as a silent pause line; Tutorial_4_5_1_Txt holds the same text.
    /// </summary>
    public static string Tutorial_4_2_1_Txt = "・・・・・・・・・・・・";
    public static string Tutorial_4_3_Txt = "我对你好失望啊。\n冒险就到此为止吧。";
    public static string Tutorial_4_4_Txt = "再见。";
    public static string Tutorial_4_5_Txt = "THE END";
    public static string Tutorial_4_5_1_Txt = "・・・・・・・・・・・・";
    public static string Tutorial_4_6_Txt = "哈哈骗你的啦w";
    public static string Tutorial_4_7_Txt = "勇者你有后继者啦。\n转生之后被2代继承了。";
    public static string Tutorial_4_8_Txt = "继续冒险吧。";

    public static string Tutorial_4_9_Txt = "啊对了，关于进化还没说呢。";
    public static string Tutorial_4_9_1_Txt = "一定的经验值，加上收集好进化必要的道具\n就能进化提升等级啦。";
    public static string Tutorial_4_9_2_Txt = "等级提升之后经验值收集到最大化\n就可以解锁道具啦。";
    public static string Tutorial_4_10_Txt = "在商店里解锁道具后\n道具会在主页画面落下，去点击收集吧！";
    public static string Tutorial_4_11_Txt = "收集好必要数目后勇者会进化！";

    public static string Tutorial_4_12_Txt = "即使你死了\n只要经验值够了就能自动进化等级，";
    public static string Tutorial_4_12_1_Txt = "所以就算死也能安心了（？）";
    public static string Tutorial_4_12_2_Txt = "去转世吧！";
    public static string Tutorial_4_13_Txt = "转世的话可以发动「勇者的血统」\n「勇者的血统」就是越死越强\n的系统。";
    public static string Tutorial_4_14_Txt = "随着代数的增加，经验值和行动速度也会增加，快去努力进化吧。\n不要畏惧死亡！o(^o^)o";
    public static string Tutorial_4_15_Txt = "发现boss采取连击的话\n就能减少死亡。\n发现boss后马上击退它。";
    public static string Tutorial_4_16_Txt = "之后是任务说明。\n先点击商店。";

    public static string Tutorial_5_1_Txt = "试着解锁任务吧。";

    public static string Tutorial_6_1_Txt = "解锁后马上去做任务吧。";

    public static string Tutorial_7_1_Txt = "点击试试。";

    public static string Tutorial_8_1_Txt = "哦哦！恭喜。\n打败boss能获得金币和经验值！";
    public static string Tutorial_8_2_Txt = "输的话就会死啦(笑)\n反正有后继者嘛没事的。";
    public static string Tutorial_8_3_Txt = "哇哦，经验值槽已满。能进化啦！\n那么去商店解锁道具";

    public static string Tutorial_9_1_Txt = "点击道具来收集。";

    public static string Tutorial_10_1_Txt = "你已经进化成很棒的勇者啦！\n恭喜！";
    public static string Tutorial_10_2_Txt = "这样你也是独当一面的勇者了。\n这是我给你的礼物。";

    public static string Tutorial_11_1_Txt = "祝你旅途愉快(^-^)/";

    public static string Tutorial_12_1_Txt = "嗯嗯，boss会在游戏没启动的时候出现。\n已解锁任务中的boss会出现哦。";
    public static string Tutorial_12_2_Txt = "在你看不见的时候或战胜或败北，也会相应地升级或降级。";
    public static string Tutorial_12_3_Txt = "感动啊。";
    public static string Tutorial_12_4_Txt = "还有你可以在图鉴里看到你的子孙记录下来的你的死亡理由。";
    public static string Tutorial_12_5_Txt = "并不是因为败给boss而死的哦・・・・。\n算啦，难过的事就别想啦。";
    public static string Tutorial_12_6_Txt = "那期间金币也会积存的，放着不管也可以。\n虽说如此也有不想死的时候吧。";
    public static string Tutorial_12_7_Txt = "有能防御boss的攻击，便利的道具，快去买吧。";

    public static string Tutorial_14_1_Txt = "点击圣水。";
    public static string Tutorial_14_2_Txt = "这样不管boss什么时候来都能安心了。";

    /// <summary>
    /// The 500 is literal text, not a slot, so it must be edited by hand if the granted amount
    /// changes.
    /// </summary>
    public static string Tutorial_15_1_Txt = "获得500金币！";

    // --------LocalNotification-------- //
    public static string LevelUpID = "经验值槽满了哦！\n收集道具让勇者进化吧！";
    /// <summary>
    /// Like LevelUpID above, these fields hold notification message text; DeathCount's {0} takes
    /// the generation number.
    /// </summary>
    public static string EventID = "活动已恢复！";
    public static string DeathCount = "勇者变成{0}代了！一起玩吧！";
    public static string ItemID1 = "圣水只剩一个啦！\nboss来之前快去补充吧！";
    public static string ItemID2 = "boss已经出现！去打倒它吧！";

    /// <summary>
    /// Holds 42 entries, so valid indices run 0 to 41, and an index outside that throws
    /// ArgumentOutOfRangeException. Picking with an upper bound of Count keeps random choices in
    /// range when entries are added or removed.
    /// </summary>
    public static List<string> Boss_Fail_Reason = new List<string>
    {
        "去催债绊了一跤摔死了……",
        "上楼时被大妈拿的伞刺死了。",
        "被路过的人捅了一刀后死了。",
        "被死掉的蝉堵住喉咙噎死了……啥……",
        "蛀牙恶化死掉了。",
        "捡地上的东西吃，一吃就吃死了。",
        "暴饮暴食，在睡梦中被自己的呕吐物噎死了。",
        "被魔导士同伴连同魔物一起灭了。",
        "被龙踩死了。",
        "遭遇死灵，震惊死……",
        "得了感冒没钱买药，衰弱死……",
        "从船上掉下来，溺死……",
        "公主被情敌夺走了，绝望→死亡……",
        "战争结束后，因为太邋遢，被误认做魔物灭了……",
        "决斗之前踩到香蕉皮滑倒后死亡！",
        "踩到抓熊的陷阱，失血死！",
        "被放学回家骑自行车的高中生情侣轧死了。",
        "10年一遇去看海，晒太阳过度而死亡！",
        "梦里刚开始幸福生活的时候，现实中就死了……",
        "和镜子里的自己吵架而死！",
        "耳机声音太响而死。",
        "被突然落下来的陨石砸死了！",
        "最喜欢的假发毛掉了，震惊死。",
        "趁醉求婚，立马被拒绝，死了……",
        "被埋在巨乳里，在幸福中窒息死！",
        "围巾缠得太紧，窒息死！",
        "玩了好久的网游账号被盗了，不活了……",
        "小指头撞到柜子脚，死亡！",
        "被女票甩了，震惊死……",
        "叼着面包奔跑，在拐角处和力士撞上后死亡！",
        "英年早逝。",
        "过劳死。。。。。。。。。",
        "在某本笔记里被写上名字后死掉了！",
        "睡相不好，从床上掉下来死亡……",
        "被掉下来的鸟屎其实是小心炸弹砸中死亡……",
        "高兴死，羞愧死……",
        "床突然被人抽走了，摔死！",
        "没WiFi忧郁死……",
        "自己出生的秘密被知晓，被世人骂死……！",
        "勇者的本名谁也不知道，过于悲伤而死……",
        "看着眼前的情侣秀恩爱，发狂死！",
        "找块豆腐撞死了！w"
    };

    /// <summary>
    /// Keys are the strings "2" to "7", not integers, so a level must be converted first, e.g.
    /// level 3 becomes "3". There is no entry for "1" or above "7": the indexer throws
    /// KeyNotFoundException for those, while TryGetValue returns false. Each list holds four or
    /// five lines.
    /// </summary>
    public static Dictionary<string, List<string>> Level_Up_Txt = new Dictionary<string, List<string>>()
    {
        {"2",
            new List<string>
            {
                "吼吼……",
                "已经进化到这步了啊……",
                "正在享受冒险的勇者啊w",
                "现在的，你",
                "已经去了次元的彼方了w"
            }
        },
        {"3",
            new List<string>
            {
                "这把枪很厉害啊(笑)",
                "能把敌人劈成俩半。",
                "简直是必杀技嘛",
                "就这样加油吧亲。"
            }
        },
        {"4",
            new List<string>
            {
                "你……变得很强了啊……",
                "据说都很难靠近啦…………",
                "嘛怎样都好啦w",
                "…………这样啊。现在是第几代？",
                "咱们已经认识很长时间了啊。"
            }
        },
        {"5",
            new List<string>
            {
                "我去！",
                "是谁……",
                "喂喂！是你吗！w",
                "我就离开一小下啊w",
                "是要变成堕天使拯救世界吗？"
            }
        },
        {"6",
            new List<string>
            {
                "哈哈哈哈哈哈哈",
                "你啊，要去哪……",
                "听不到我的声音吗・・・・・",
                "不努力也可以吗ToT"
            }
        },
        {"7",
            new List<string>
            {
                "喂喂w你发生什么啦ww",
                "……你的画风怎么变了。w",
                "真是战斗了好久啊",
                "世界能救吗？"
            }
        },
    };
}
