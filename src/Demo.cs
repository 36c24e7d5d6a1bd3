/*
 * Wires a ShareSDK component on this GameObject to five result callbacks in Start and offers three
 * public methods that build a ShareContent and open the platform picker. Every callback branches
 * on ResponseState and only prints: successes are JSON-encoded with MiniJSON, and failures print
 * the result's "stack" and "msg" entries. Awake publishes the instance through the static
 * Instence. Update quits the app when Escape is pressed. The getScreenTexture coroutine captures
 * the screen into a fixed-size texture and writes it to disk as a PNG.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using cn.sharesdk.unity3d;

public class Demo : MonoBehaviour
{


    /// <summary>
    /// Set in Awake, so with two Demo objects in a scene, whichever Awake runs last wins.
    /// </summary>
    public static Demo Instence = null;

    public GUISkin demoSkin;
    /// <summary>
    /// Public, but Start overwrites it with the component found on this same GameObject, so an
    /// Inspector assignment is replaced.
    /// </summary>
    public cn.sharesdk.unity3d.ShareSDK ssdk;

    // 三个分享按钮
    public Button shareButtonScreenShot;
    public Button shareButtonText;
    public Button ShareButtonImage;

    private Texture2D screenShot;
    /// <summary>
    /// Set to true by getScreenTexture once the PNG file has been written.
    /// </summary>
    private bool shoot = false;

    public string OpenUrl;

    void Awake()
    {
        Instence = this;
    }

    void Start()
    {

        // If no ShareSDK component sits on this object, GetComponent returns null and the handler
        // assignments below throw.
        ssdk = this.GetComponent<cn.sharesdk.unity3d.ShareSDK>();
        ssdk.authHandler = OnAuthResultHandler;
        ssdk.shareHandler = OnShareResultHandler;
        ssdk.showUserHandler = OnGetUserInfoResultHandler;
        ssdk.getFriendsHandler = OnGetFriendsResultHandler;
        ssdk.followFriendHandler = OnFollowFriendResultHandler;

        // This is the buffer that getScreenTexture reads into, and it stays 480x480 whatever the
        // screen size is.
        screenShot = new Texture2D(480, 480, TextureFormat.RGB24, false);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void OnAuthResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            // A successful authorisation may come with no result data, in which case the else
            // branch logs only the platform.
            if (result != null && result.Count > 0)
            {
                print("authorize success !" + "Platform :" + type + "result:" + MiniJSON.jsonEncode(result));
            }
            else
            {
                print("authorize success !" + "Platform :" + type);
            }

        }
        else if (state == ResponseState.Fail)
        {
            // A Hashtable returns null for a missing key, and null concatenates as an empty
            // string, so a failure without "stack" or "msg" still prints.
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }


    void OnGetUserInfoResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            print("get user info result :");
            print(MiniJSON.jsonEncode(result));
            // Auth info is always requested for QQ, whichever platform this user-info response
            // came from.
            print("AuthInfo:" + MiniJSON.jsonEncode(ssdk.GetAuthInfo(PlatformType.QQ)));
            print("Get userInfo success !" + "Platform :" + type);
        }
        else if (state == ResponseState.Fail)
        {
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }

    /// <summary>
    ///  分享文本
    /// </summary>
    public void ShareText()
    {
        ShareContent content = new ShareContent();
        // Platforms are passed as their integer enum values turned into strings; QQ, Facebook and
        // TencentWeibo are hidden from the picker.
        string[] hidePlatforms = { ((int)PlatformType.QQ).ToString(), ((int)PlatformType.Facebook).ToString(), ((int)PlatformType.TencentWeibo).ToString() };
        content.SetHidePlatforms(hidePlatforms);
        content.SetText("我在《玩蛋嘞》获得了XX的高分！我一定是拥有操纵时间的超能力，你要来挑战下吗？！");

        ssdk.ShowPlatformList(null, content, 100, 100);
    }

    /// <summary>
    /// 分享图片
    /// </summary>
    public void ShareIamge()
    {
        ShareContent content = new ShareContent();
        string[] hidePlatforms = { ((int)PlatformType.QQ).ToString(), ((int)PlatformType.Facebook).ToString(), ((int)PlatformType.TencentWeibo).ToString() };
        content.SetHidePlatforms(hidePlatforms);

        content.SetText("this is a test string.");
        content.SetImageUrl("https://f1.webshare.mob.com/code/demo/img/1.jpg");
        content.SetTitle("test title");
        content.SetUrl("http://www.baidu.com");

        content.SetShareType(2);
        ssdk.ShowPlatformList(null, content, 100, 100);
    }

    /// <summary>
    /// 固定格式分享
    /// </summary>
    public void SharSdkButtonOnclick(string dirction,string title)
    {
        ShareContent content = new ShareContent();
        // Only TencentWeibo is hidden here, whereas ShareText and ShareIamge also hide QQ and
        // Facebook.
        string[] hidePlatforms = { ((int)PlatformType.TencentWeibo).ToString() };

        content.SetShareType(4);
        content.SetHidePlatforms(hidePlatforms);
        content.SetText(dirction);
        content.SetImageUrl("http://203.0.113.10/dbimg/gamesharing_path.png");
        content.SetTitle(title);
        content.SetTitleUrl("https://store.example/app/path-pursuit/id0000000000");
        content.SetUrl("https://store.example/app/path-pursuit/id0000000000");

        ssdk.ShowPlatformList(null, content, 100, 100);
    }

    void OnShareResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            print("share successfully - share result :");
            print(MiniJSON.jsonEncode(result));
        }
        else if (state == ResponseState.Fail)
        {
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }

    void OnGetFriendsResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            print("get friend list result :");
            print(MiniJSON.jsonEncode(result));
        }
        else if (state == ResponseState.Fail)
        {
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }

    void OnFollowFriendResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            print("Follow friend successfully !");
        }
        else if (state == ResponseState.Fail)
        {
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }

    IEnumerator getScreenTexture()
    {
        // Waiting for the end of the frame lets ReadPixels copy the finished frame; earlier in the
        // frame the rendered content would be incomplete.
        yield return new WaitForEndOfFrame();
        // The source rectangle starts at y = 700 in screen pixels and is copied to the texture's
        // origin at (0, 0).
        screenShot.ReadPixels(new Rect(0, 700, Screen.width, Screen.height), 0, 0);
        screenShot.Apply();
        byte[] bytes = screenShot.EncodeToPNG();
        // The file name is fixed, so each capture overwrites the previous Share.png in
        // persistentDataPath.
        string filename = Application.persistentDataPath + "/Share.png";
        System.IO.File.WriteAllBytes(filename, bytes);
        shoot = true;
    }
}
