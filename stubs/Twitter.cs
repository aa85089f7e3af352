// Stand-in for the Twitter plug-in and the Twitter service, a sign-in service that is not rebuilt.
// There is no network: the tokens are its own, it accepts only those it issued, it prints the
// authorization page it would open, and each tweet it takes is kept in Posted. Each call is a
// coroutine that yields once before its callback, as a web request would.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Twitter
{
    public class RequestTokenResponse
    {
        public string Token;
        public string TokenSecret;
    }

    public class AccessTokenResponse
    {
        public string Token;
        public string TokenSecret;
        public string UserId;
        public string ScreenName;
    }

    public delegate void RequestTokenCallback(bool success, RequestTokenResponse response);

    public delegate void AccessTokenCallback(bool success, AccessTokenResponse response);

    public delegate void PostTweetCallback(bool success);

    public static class API
    {
        /// <summary>
        /// Every tweet taken, with its image, or null for none.
        /// </summary>
        public static readonly List<(string Text, byte[] Image)> Posted = new List<(string, byte[])>();

        private static readonly HashSet<string> requestTokens = new HashSet<string>();
        private static readonly HashSet<string> accessTokens = new HashSet<string>();

        public static IEnumerator GetRequestToken(string consumerKey, string consumerSecret, RequestTokenCallback callback)
        {
            yield return null;
            var response = new RequestTokenResponse { Token = NewToken(), TokenSecret = NewToken() };
            requestTokens.Add(response.Token);
            callback(true, response);
        }

        public static void OpenAuthorizationPage(string requestToken)
        {
            Console.WriteLine("Opening https://api.twitter.com/oauth/authorize?oauth_token=" + requestToken);
        }

        public static IEnumerator GetAccessToken(string consumerKey, string consumerSecret, string requestToken, string verifier, AccessTokenCallback callback)
        {
            yield return null;
            if (!requestTokens.Contains(requestToken) || string.IsNullOrEmpty(verifier))
            {
                callback(false, null);
                yield break;
            }
            var response = new AccessTokenResponse { Token = NewToken(), TokenSecret = NewToken() };
            accessTokens.Add(response.Token);
            response.UserId = accessTokens.Count.ToString();
            response.ScreenName = "user" + response.UserId;
            callback(true, response);
        }

        /// <summary>
        /// The image is given as base64 text, or empty for none.
        /// </summary>
        public static IEnumerator PostTweet(string text, string consumerKey, string consumerSecret, AccessTokenResponse response, PostTweetCallback callback, string image)
        {
            return PostTweet(text, consumerKey, consumerSecret, response, callback, string.IsNullOrEmpty(image) ? null : Convert.FromBase64String(image));
        }

        public static IEnumerator PostTweet(string text, string consumerKey, string consumerSecret, AccessTokenResponse response, PostTweetCallback callback, byte[] image)
        {
            yield return null;
            bool success = accessTokens.Contains(response.Token);
            if (success)
            {
                Posted.Add((text, image));
            }
            callback(success);
        }

        private static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
