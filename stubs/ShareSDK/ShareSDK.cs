// Stand-in for the ShareSDK Unity SDK (cn.sharesdk.unity3d): no share sheet or social network is
// reached. With no screen to pick on, a share goes to the first platform offered, and its result is
// handed back to the game's handler.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType { SinaWeibo = 1, TencentWeibo, Facebook, Twitter, QQ, WeChat }

    public enum ResponseState { Success = 1, Fail, Cancel }

    public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable result);

    public class ShareContent
    {
        internal readonly Hashtable fields = new Hashtable();
        internal string[] hidePlatforms = new string[0];

        public void SetText(string text) { fields["text"] = text; }
        public void SetImageUrl(string imageUrl) { fields["imageUrl"] = imageUrl; }
        public void SetTitle(string title) { fields["title"] = title; }
        public void SetTitleUrl(string titleUrl) { fields["titleUrl"] = titleUrl; }
        public void SetUrl(string url) { fields["url"] = url; }
        public void SetShareType(int type) { fields["type"] = type; }

        /// <summary>The platforms' int values, written as strings.</summary>
        public void SetHidePlatforms(string[] platforms) { hidePlatforms = platforms; }
    }

    public class ShareSDK : MonoBehaviour
    {
        public EventHandler authHandler;
        public EventHandler shareHandler;
        public EventHandler showUserHandler;
        public EventHandler getFriendsHandler;
        public EventHandler followFriendHandler;

        int reqID;
        readonly HashSet<PlatformType> authorized = new HashSet<PlatformType>();

        /// <summary>Offers the platforms given (all, when null) less the hidden ones, and shares to the first.</summary>
        public void ShowPlatformList(PlatformType[] platforms, ShareContent content, int x, int y)
        {
            PlatformType[] offered = (platforms ?? Enum.GetValues<PlatformType>())
                .Where(p => !content.hidePlatforms.Contains(((int)p).ToString())).ToArray();
            print("ShareSDK platform list: " + string.Join(", ", offered));
            reqID++;
            if (offered.Length == 0)
            {
                shareHandler(reqID, ResponseState.Cancel, 0, null);
            }
            else if (string.IsNullOrEmpty(content.fields["text"] as string))
            {
                shareHandler(reqID, ResponseState.Fail, offered[0], new Hashtable {
                    { "msg", "the share has no text" }, { "stack", "at " + GetType().FullName + ".ShowPlatformList" } });
            }
            else
            {
                authorized.Add(offered[0]);
                shareHandler(reqID, ResponseState.Success, offered[0], new Hashtable(content.fields) { { "platform", offered[0].ToString() } });
            }
        }

        /// <summary>A platform is authorized once something was shared to it.</summary>
        public Hashtable GetAuthInfo(PlatformType type)
        {
            return new Hashtable { { "platform", type.ToString() }, { "authorized", authorized.Contains(type) } };
        }
    }

    public class MiniJSON
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static string jsonEncode(object json)
        {
            return JsonSerializer.Serialize(json, options);
        }
    }
}
