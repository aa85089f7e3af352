/*
 * Posts tweets through a lazily created singleton that keeps one login. Init loads a saved login
 * from PlayerPrefs. When no screen name is held, CheckTokenStatus requests a token and opens the
 * authorization page. The platform then calls AuthorizationSuccess or AuthorizationSuccessPC with
 * the verifier, and the access-token result is stored and saved to PlayerPrefs. PostTwitter posts
 * only once a login exists.
 */
using UnityEngine;

public class TwitterAPI : MonoBehaviour
{
    public delegate void TwitterLoginSuccess();

    /// <summary>
    /// PlayerPrefs keys for the saved login; Init reads them and OnAccessTokenCallback writes them.
    /// </summary>
    private const string PLAYER_PREFS_TWITTER_USER_ID = "TwitterUserID";
    private const string PLAYER_PREFS_TWITTER_USER_SCREEN_NAME = "TwitterUserScreenName";
    private const string PLAYER_PREFS_TWITTER_USER_TOKEN = "TwitterUserToken";
    private const string PLAYER_PREFS_TWITTER_USER_TOKEN_SECRET = "TwitterUserTokenSecret";

    /// <summary>
    /// 一度生成してから、次から使用する場合、もちろん消さない！
    /// GameObject 消してもうまく動かない。
    /// </summary>
    private static TwitterAPI _instance;  
   
    /// <summary>
    /// Only this getter sets _instance, on a new GameObject, and it loads the saved login before
    /// returning it.
    /// </summary>
    public static TwitterAPI Instance {  
        get   
        {   
            if (_instance == null)   
            {   
                GameObject _object = new GameObject();  
                _object.name = "TwitterAPI";  
                _instance = _object.AddComponent<TwitterAPI>();
                _instance.Init();
                _object.SetActive(true);
            }           
            return _instance;   
        }   
    }

    private Twitter.RequestTokenResponse m_RequestTokenResponse;
    private Twitter.AccessTokenResponse m_AccessTokenResponse;

    /// <summary>
    /// Optional hook run after a new login is stored.
    /// </summary>
    public TwitterLoginSuccess twitterLoginSuccess;

    /// <summary>
    /// Consumer credentials passed to every Twitter.API request made here.
    /// </summary>
    private static string CONSUMER_KEY = "YOUR_CONSUMER_KEY";
    private static string CONSUMER_SECRET = "YOUR_CONSUMER_SECRET";


    void Init()
    {
        m_AccessTokenResponse = new Twitter.AccessTokenResponse();
        // GetString returns an empty string for missing keys, so on first run ScreenName is empty
        // and CheckTokenStatus treats the user as logged out.
        m_AccessTokenResponse.UserId = PlayerPrefs.GetString(PLAYER_PREFS_TWITTER_USER_ID);
        m_AccessTokenResponse.ScreenName = PlayerPrefs.GetString(PLAYER_PREFS_TWITTER_USER_SCREEN_NAME);
        m_AccessTokenResponse.Token = PlayerPrefs.GetString(PLAYER_PREFS_TWITTER_USER_TOKEN);
        m_AccessTokenResponse.TokenSecret = PlayerPrefs.GetString(PLAYER_PREFS_TWITTER_USER_TOKEN_SECRET);
    }
    
    /// <summary>
    /// Not just a check: when logged out it also starts the request-token coroutine, and that flow
    /// opens the authorization page.
    /// </summary>
    public bool CheckTokenStatus()
    {
        if (m_AccessTokenResponse == null || string.IsNullOrEmpty(m_AccessTokenResponse.ScreenName))
        {
            StartCoroutine(Twitter.API.GetRequestToken(CONSUMER_KEY, CONSUMER_SECRET, OnRequestTokenCallback));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same test as CheckTokenStatus, but without starting authorization.
    /// </summary>
    public bool GetStatus()
    {
        if (m_AccessTokenResponse == null || string.IsNullOrEmpty(m_AccessTokenResponse.ScreenName))
        {
            return false;
        }
        return true;
    }


    void Start()
    {
		


    }


    /// <summary>
    /// When logged out this starts authorization and returns without posting or calling callBack.
    /// callBack must not be null, since its Invoke is taken as a delegate.
    /// </summary>
    public void PostTwitter(string message, Twitter.PostTweetCallback callBack, byte[] imgData = null)
    {
		if (!CheckTokenStatus())
		{
			return;
		}

        if (imgData == null)
        {
            // Text-only posts pass string.Empty where the image bytes would go.
            StartCoroutine(Twitter.API.PostTweet(message, CONSUMER_KEY,
                CONSUMER_SECRET, m_AccessTokenResponse, callBack.Invoke, string.Empty));
        }
        else
        {
            StartCoroutine(Twitter.API.PostTweet(message, CONSUMER_KEY,
    CONSUMER_SECRET, m_AccessTokenResponse, callBack.Invoke, imgData));
        }

    }

    /// <summary>
    /// The stored request token is needed later by both AuthorizationSuccess methods when they ask
    /// for the access token.
    /// </summary>
    private void OnRequestTokenCallback(bool success, Twitter.RequestTokenResponse response)
    {
        if (success)
        {
            m_RequestTokenResponse = response;
            Twitter.API.OpenAuthorizationPage(response.Token);
        }
        else
        {
            print("OnRequestTokenCallback - failed.");
        }
    }

    /// <summary>
    /// Kept across calls, so a later malformed AuthorizationSuccess string reuses the last
    /// verifier.
    /// </summary>
    string verifier = string.Empty;
    public void AuthorizationSuccess(string str)
    {
        if (!string.IsNullOrEmpty(str))
        {
            // Expects exactly "a=b&key=value"; the verifier is the value of the second pair, and
            // any other shape leaves verifier unchanged.
            string[] pairs = str.Split('&');
            // Strings that do not fit this shape leave verifier unchanged; for example,
            // "x=1&y=2=3" splits its second pair into three parts.
            if (pairs != null && pairs.Length == 2)
            {
                string[] pair = pairs[1].Split('=');
                if (pair != null && pair.Length == 2)
                {
                    verifier = pair[1];
                }
            }
        }
        // With no verifier, no access-token request is made. m_RequestTokenResponse must already
        // be set by a successful OnRequestTokenCallback.
        if (!string.IsNullOrEmpty(verifier))
        {
            StartCoroutine(Twitter.API.GetAccessToken(CONSUMER_KEY,
                CONSUMER_SECRET,
                m_RequestTokenResponse.Token,
                verifier,
                OnAccessTokenCallback));
        }

    }

    /// <summary>
    /// Takes the verifier as given, without parsing or an empty check; it needs the same earlier
    /// request token.
    /// </summary>
    public void AuthorizationSuccessPC(string str)
    {
        verifier = str;
        StartCoroutine(Twitter.API.GetAccessToken(CONSUMER_KEY,
                CONSUMER_SECRET,
                m_RequestTokenResponse.Token,
                verifier,
                OnAccessTokenCallback));

    }

    private void OnAccessTokenCallback(bool success, Twitter.AccessTokenResponse response)
    {
        if (success)
        {
            // The new login replaces the one in memory and is saved, so later sessions skip
            // authorization.
            m_AccessTokenResponse = response;

            PlayerPrefs.SetString(PLAYER_PREFS_TWITTER_USER_ID, response.UserId);
            PlayerPrefs.SetString(PLAYER_PREFS_TWITTER_USER_SCREEN_NAME, response.ScreenName);
            PlayerPrefs.SetString(PLAYER_PREFS_TWITTER_USER_TOKEN, response.Token);
            PlayerPrefs.SetString(PLAYER_PREFS_TWITTER_USER_TOKEN_SECRET, response.TokenSecret);

            if (twitterLoginSuccess != null)
            {
                twitterLoginSuccess();
            }
        }
        else
        {
            print("OnAccessTokenCallback - failed.");
        }
    }
}
