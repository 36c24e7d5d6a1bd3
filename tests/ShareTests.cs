/*
 * Calls the ShareSDK demo's share commands and its four response handlers. It checks the printed
 * platform list, the share content as JSON text, and the success, failure and cancel lines.
 */
using System.Collections;
using System.Text.RegularExpressions;
using cn.sharesdk.unity3d;
using UnityEngine;
using Xunit;

public class ShareTests : SceneTest
{
    [Fact]
    public void ShareTextHidesThreePlatformsAndSucceeds()
    {
        string shared = Run("Demo.ShareText");
        // ShareText and ShareIamge print the same three-platform list, while the game share prints
        // five.
        Assert.Contains("ShareSDK platform list: SinaWeibo, Twitter, WeChat\n", shared);
        Assert.Contains("share successfully", shared);
        Assert.Contains("\"text\":\"我在《玩蛋嘞》获得了XX的高分！", shared);
    }

    [Fact]
    public void ShareImageHidesTheSamePlatforms()
    {
        string shared = Run("Demo.ShareIamge");
        Assert.Contains("ShareSDK platform list: SinaWeibo, Twitter, WeChat\n", shared);
        Assert.Contains("\"type\":2", shared);
    }

    [Fact]
    public void GameShareSendsTheCallersTextAndTitleOrFailsWithoutText()
    {
        // Quoted words reach the method as whole strings, as text and title.
        string shared = Run("Demo.SharSdkButtonOnclick \"a new high score\" \"Path\"");
        Assert.Contains("ShareSDK platform list: SinaWeibo, Facebook, Twitter, QQ, WeChat\n", shared);
        Assert.Contains("\"text\":\"a new high score\"", shared);
        Assert.Contains("\"title\":\"Path\"", shared);
        Assert.Contains("\"url\":\"https://store.example/app/path-pursuit/id0000000000\"", shared);
        // An empty quoted word gives an empty text, which fails in ShowPlatformList with the
        // no-text message.
        Assert.Contains("fail! throwable stack = at cn.sharesdk.unity3d.ShareSDK.ShowPlatformList; error msg = the share has no text",
            Run("Demo.SharSdkButtonOnclick \"\" \"Path\""));
    }

    [Fact]
    public void HandlersPrintSuccessFailAndCancel()
    {
        // Load creates Main first, so it is the first root and holds the ShareSDK component.
        ShareSDK ssdk = Host.Roots[0].GetComponent<ShareSDK>();
        // Clears what loading printed so that only the handler output below is counted.
        output.GetStringBuilder().Clear();
        foreach (EventHandler handler in new[] { ssdk.authHandler, ssdk.showUserHandler, ssdk.getFriendsHandler, ssdk.followFriendHandler })
        {
            // Each handler gets a success, a failure and a cancel. Four handlers thus give four
            // failure lines and four cancel lines, and the cancel passes a null result.
            handler(1, ResponseState.Success, PlatformType.WeChat, new Hashtable { { "nickname", "玩家" } });
            handler(2, ResponseState.Fail, PlatformType.WeChat, new Hashtable { { "msg", "denied" }, { "stack", "here" } });
            handler(3, ResponseState.Cancel, PlatformType.WeChat, null);
        }
        string printed = output.ToString();
        Assert.Contains("authorize success !Platform :WeChatresult:{\"nickname\":\"玩家\"}", printed);
        Assert.Contains("get user info result :\n{\"nickname\":\"玩家\"}\nAuthInfo:{", printed);
        Assert.Contains("Get userInfo success !Platform :WeChat", printed);
        Assert.Contains("get friend list result :", printed);
        Assert.Contains("Follow friend successfully !", printed);
        Assert.Equal(4, Regex.Matches(printed, "fail! throwable stack = here; error msg = denied").Count);
        Assert.Equal(4, Regex.Matches(printed, "cancel !").Count);
    }

    [Fact]
    public void EscapeQuitsTheGame()
    {
        Run("key Escape");
        // Escape sets Host.Quitting, which stops Program's read loop.
        Assert.True(Host.Quitting);
    }
}
