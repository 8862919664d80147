/*
 * A Unity component that draws an on-screen IMGUI test menu for the KTPlay, KTAccountManager,
 * KTAnalytics and KTLeaderboard calls, and reports results through Log. Start registers the SDK
 * callbacks once. After that, OnGUI runs on every GUI event and switches on the static menuState
 * to pick one menu method, which draws a centred column of buttons and text fields. A button
 * either changes menuState, seeding the shared tf01–tf06 fields with text for the next screen, or
 * reads those fields, parses them and calls the SDK. dismissTimes and isCountDismiss form a call
 * counter that the KTPlay and Other menus share and the main menu clears.
 */
using UnityEngine;
using System.Collections;
using System;

public class KTPlayExample : MonoBehaviour
{
	/// <summary>
	/// Current screen code. OnGUI maps each listed value to one menu method, grouped by thousands:
	/// 1xxx KTPlay, 2xxx account, 3xxx analytics, 4xxx leaderboard, 7xxx other, 8000 language and
	/// 9000 deep link. A value with no case draws nothing. Because the field is static, every
	/// instance of this component reads and writes the same screen code.
	/// </summary>
	public static int menuState;
	/// <summary>
	/// Scratch text shared by all screens. The button that opens a screen seeds these fields with
	/// hint or empty text, and that screen's text fields then edit them in place. Values carry
	/// across screens until the next entry button overwrites them.
	/// </summary>
	private string tf01, tf02, tf03, tf04, tf05, tf06;
	/// <summary>
	/// Number of OnGUI calls since a Dismiss or IsKTPlayViewShowing button armed the timed
	/// Show-then-Dismiss sequence. It is reset to 0 when the sequence finishes or when the main
	/// menu is drawn.
	/// </summary>
	private int dismissTimes;
	/// <summary>
	/// True while the timed sequence is running; dismissTimes advances only while this is set.
	/// </summary>
	private bool isCountDismiss;

	/// <summary>
	/// Layout unit: each row is one twentieth of the screen height, so a screen 1280 px high gives
	/// 64 px rows. Buttons are half the screen wide and start at Screen.width / 4, which centres
	/// them; a 720 px wide screen gives x 180 and width 360.
	/// </summary>
	private int buttonHeight = Screen.height / 20;
	private int buttonWidth = Screen.width / 2;
	/// <summary>
	/// Set in Start to a third of buttonHeight using integer division, so 64 / 3 = 21. Row n sits
	/// at startHeight + (buttonSpace + buttonHeight) * n; with those numbers row 2 sits at 21 + 85
	/// * 2 = 191 px.
	/// </summary>
	private int buttonSpace;
	private int startHeight;
	/// <summary>
	/// Rebuilt at the start of every OnGUI from the current skin's button style with a 28 px font,
	/// and shared by every menu button.
	/// </summary>
	private GUIStyle myButtonStyle;

	/// <summary>
	/// Writes one message both to KTLogInfoWindow.Info and to the Unity console. It is static so
	/// that SDK callbacks and other classes can call it without an instance.
	/// </summary>
	public static void Log(string s)
	{
		KTLogInfoWindow.Info(s);
		Debug.Log(s);
	}

	void Start()
	{

		// Spacing derives from buttonHeight, so it must be set before the first OnGUI lays
		// anything out. Both values round down.
		buttonSpace = buttonHeight / 3;
		startHeight = buttonHeight / 3;

		// Each registration below only logs what it receives. The handlers are attached once,
		// here, and are invoked later by the SDK.
		KTPlay.SetViewDidAppearDelegate(() => {
			Log("[------Unity------] SetViewDidAppearDelegate, DidAppear");
		});
		KTPlay.SetViewDidDisappearDelegate(() => {
			Log("[------Unity------] SetViewDidDisappearDelegate, DidDisappear");
		});
		// Requests an interstitial notification with a fixed identifier as soon as the component
		// starts. Every case of the switch is an empty branch, so each event, whatever its kind,
		// reaches the log line after it.
		KTPlay.ShowInterstitialNotification("fdasf", (string interstitialID, KTPlay.KTInterstialNotificationEvent interstialNotificationEvent) => {

			switch (interstialNotificationEvent) { 
			case KTPlay.KTInterstialNotificationEvent.InterstitialNotificationWillAppear:
				break;
			case KTPlay.KTInterstialNotificationEvent.InterstitialNotificationDidCancel:
				break;
			case KTPlay.KTInterstialNotificationEvent.InterstitialNotificationDidFinish:
				break;
			};

			Log("[------Unity------] ShowInterstitialNotification, interstialNotificationEvent = " + interstialNotificationEvent);
		});
		// Logs the reward header (item count, message id, KTPlay user id and game user id), then
		// the name, typeId and value of each item. Each element of reward.items is cast to
		// KTPlayRewardsItem, so an element of another type throws InvalidCastException and ends
		// the handler at that item.
		KTPlay.SetDidDispatchRewardsDelegate((KTPlayReward reward) => {

			int rewardCount = reward.items.Count;
			Log("[------Unity------] SetDidDispatchRewardsDelegate, count =  " + rewardCount + " messageId=" + reward.messageId + " ktUserId=" + reward.ktUserId + " gameUserId="+reward.gameUserId);
			for (int i = 0; i < rewardCount; i++)
			{
				KTPlayRewardsItem item = (KTPlayRewardsItem)reward.items[i];
				Log("[------Unity------] SetDidDispatchRewardsDelegate.OnDispatchRewoards, reward.name = " + item.name);
				Log("[------Unity------] SetDidDispatchRewardsDelegate.OnDispatchRewoards, reward.typeId = " + item.typeId);
				Log("[------Unity------] SetDidDispatchRewardsDelegate.OnDispatchRewoards, reward.value = " + item.value);
			}

		});
		// This handler and the availability handler both receive a System.Boolean and only log it.
		KTPlay.SetActivityStatusChangedDelegate((Boolean hasActivityStatus) => {
			Log("[------Unity------] SetActivityStatusChangedDelegate, hasActivityStatus = " + hasActivityStatus);
		});
		KTPlay.SetAvailabilityChangedDelegate((Boolean isEnbled) => {
			Log("[------Unity------] SetAvailabilityChangedDelegate, isEnbled = " + isEnbled);
		});
		KTPlay.SetDeepLinkDelegate((string linkScheme) => {
			Log("[------Unity------] SetDeepLinkDelegate, linkScheme = " + linkScheme);
		});

		// User fields are read only when isLoggedIn is true. The logout branch logs a fixed line
		// and never dereferences user.
		KTAccountManager.SetLoginStatusChangeDelegate((bool isLoggedIn, KTUser user) => {
			if (isLoggedIn)
			{
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.userId = " + user.userId);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.headerUrl = " + user.headerUrl);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.nickname = " + user.nickname);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.gender = " + user.gender);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.score = " + user.score);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.rank = " + user.rank);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.snsUserId = " + user.snsUserId);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.loginType = " + user.loginType);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.gameUserId = " + user.gameUserId);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.scoreTag = " + user.scoreTag);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.originScore = " + user.originScore.ToString());
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.needPresentNickname = " + user.needPresentNickname);
				Log("[------Unity------] SetLoginStatusChangeDelegate, user.isNicknameChanged = " + user.isNicknameChanged);
			}
			else
			{
				Log("[------Unity------] SetLoginStatusChangeDelegate, user logout");
			}
		});

		// Sound start and stop notifications are logged and nothing more.
		KTPlay.SetSoundStartDelegate(() => {
			Log("[------Unity------] SetSoundStartDelegate");
		});

		KTPlay.SetSoundStopDelegate(() => {
			Log("[------Unity------] SetSoundStopDelegate");

		});
	}


	void Update()
	{

	}

	/// <summary>
	/// Unity calls OnGUI several times per frame, once per GUI event such as layout and repaint.
	/// Every menu method below therefore runs repeatedly, and any counter it advances counts calls,
	/// not frames.
	/// </summary>
	void OnGUI()
	{
		// GUI.skin is only usable inside OnGUI, which is why the style is built here on each call
		// instead of once in Start.
		myButtonStyle = new GUIStyle(GUI.skin.button);
		myButtonStyle.fontSize = 28;
		// Exactly one menu method runs per call. A button that changes menuState takes effect on
		// the next call, because the current method goes on drawing the rest of the old screen.
		switch (menuState)
		{
			case 0: this.onMenuMain(); break;
			case 1000: this.onMenuKTPlay(); break;
			case 1001: this.onMenuKTPlayInterstital(); break;
			case 2000: this.onMenuKTAccountManager(); break;
			case 2001: this.onMenuAccountManagerLoginWithGameUser(); break;
			case 2002: this.onMenuAccountManagerSetNickName(); break;
			case 2003: this.onMenuAccountManagerUserProfile(); break;
			case 2004: this.onMenuAccountManagerSetUserProfileLocks(); break;
			case 3000: this.onMenuKTAnalytics(); break;
			case 3001: this.onMenuChargeRequest(); break;
			case 3002: this.onMenuChargeSuccess(); break;
			case 3003: this.onMenuStageStart(); break;
			case 3004: this.onMenuStagePass(); break;
			case 3005: this.onMenuStageFailed(); break;
			case 3006: this.onMenuLevelUp(); break;
			case 3007: this.onMenuSetUserProfile(); break;
			case 3008: this.onMenuEvent(false); break;
			case 3009: this.onMenuEvent(true); break;
			case 4000: this.onMenuKTLeaderboard(); break;
			case 4001: this.onMenuLeaderboardReportScore(); break;
			case 7000: this.onMenuKTOther(); break;	
			case 7001: this.onMenuOtherSetNotificationEnabled(); break;
			case 8000: this.onMenuSetLanguage(); break;
			case 9000: this.onMenuDeepLink(); break;
		}
	}
	//总菜单►

	//返回主菜单
	void onMenuMain()
	{
		// Drawing the main menu stops any timed Show/Dismiss sequence left running by the KTPlay
		// or Other menu, so the next one starts from zero.
		dismissTimes = 0;
		isCountDismiss = false;

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "KTPlay", myButtonStyle))
		{
			//跳转KTPlay菜单
			menuState = 1000;

		}
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), "KTAccountManager", myButtonStyle))
		{
			//跳转KTAccountManager菜单
			menuState = 2000;

		}

		// From here on the vertical offset is kept in temp and advanced by one row per button, so
		// the seven entries fill rows 0 to 6.
		float temp = startHeight + (buttonSpace + buttonHeight) * 2;
		if (GUI.Button(new Rect(Screen.width / 4, temp, buttonWidth, buttonHeight), "KTAnalytics", myButtonStyle))
		{
			//跳转KTAnalytics菜单
			menuState = 3000;
		}

		temp = startHeight + (buttonSpace + buttonHeight) * 3;
		// Entering the leaderboard screen seeds tf01, but its ReportScore button overwrites all
		// three fields before any of them is shown.
		if (GUI.Button(new Rect(Screen.width / 4, temp, buttonWidth, buttonHeight), "KTLeaderboard", myButtonStyle))
		{
			//跳转KTLeaderboard菜单
			tf01 = "Input point";
			menuState = 4000;

		}

		temp += buttonSpace + buttonHeight;
		if (GUI.Button(new Rect(Screen.width / 4, temp, buttonWidth, buttonHeight), "Other", myButtonStyle))
		{
			//跳转Other菜单
			menuState = 7000;
		}
		temp += buttonSpace + buttonHeight;
		// The language and deep link screens display these seeded values in their text fields, so
		// the seeds act as hints for what to type.
		if (GUI.Button(new Rect(Screen.width /4 , temp, buttonWidth, buttonHeight), "Set Language", myButtonStyle))
		{
			tf01 = "preferredLanguage";
			tf02 = "alternateLanguage";
			menuState = 8000;
		}

		temp += buttonSpace + buttonHeight;
		if (GUI.Button(new Rect(Screen.width /4 , temp, buttonWidth, buttonHeight), "DeepLink", myButtonStyle))
		{
			tf01 = "deepLinkId";
			menuState = 9000;
		}
	}
	//〓KTPlay菜单(KTPlay)
	void onMenuKTPlay()
	{
		// Counts this call toward the timed sequence armed by the Dismiss button below.
		if (isCountDismiss)
		{
			dismissTimes++;
		}
		// Return switches to the main menu, whose next draw disarms and resets the counter.
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 0;
		}
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), "Show", myButtonStyle))
		{
			// Show is called only when the SDK reports itself enabled and its view is not already
			// up.
			if (KTPlay.IsEnabled() && !KTPlay.IsShowing())
			{
				KTPlay.Show();
			}
	
		}

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "ShareImageToKT", myButtonStyle))
		{
			if (KTPlay.IsEnabled())
			{
				// Share paths are fixed file names under Application.persistentDataPath. Each
				// share is attempted only when IsEnabled returns true.
				string imgPath = Application.persistentDataPath + "/pic_share.png";
				KTPlay.ShareImageToKT(imgPath,"This is title","This is my unity picture!");
				
			}
		}
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), "ShareVideoToKT", myButtonStyle))
		{
			if (KTPlay.IsEnabled())
			{
				string videoPath = Application.persistentDataPath + "/video_share.mp4";
				KTPlay.ShareVideoToKT(videoPath,"This is title","This is my unity video!");
			}
		}

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 4, buttonWidth, buttonHeight), "ShareAlbumVideoToKT", myButtonStyle))
		{
			if (KTPlay.IsEnabled())
			{
				KTPlay.ShareVideoToKT(string.Empty,"This is title","This is my unity album!");
				
			}

		}
		// Opens the interstitial screen with tf01 seeded as the identifier field.
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 5, buttonWidth, buttonHeight), "Interstital Notice", myButtonStyle))
		{
			tf01 = "Input point";
			menuState = 1001;
		}

		// This only arms the counter; the actual Show and Dismiss happen in later OnGUI calls.
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 6, buttonWidth, buttonHeight), "Dismiss", myButtonStyle))
		{
			isCountDismiss = true;
		}

		// Timed sequence. After more than 50 counted calls the view is shown if it is hidden, and
		// the Show branch repeats on each call until IsShowing turns true. After more than 100
		// calls with the view showing, it is dismissed and the counter is reset and disarmed. For
		// example, with a press on some call, the 51st call after it shows the view, and the first
		// call past 100 dismisses it.
		if (isCountDismiss)
		{
			if (KTPlay.IsEnabled() && !KTPlay.IsShowing() && dismissTimes > 50)
			{
				KTPlay.Show();
				
			}
			if (KTPlay.IsEnabled() && KTPlay.IsShowing() && dismissTimes > 100)
			{
				dismissTimes = 0;
				KTPlay.Dismiss();
				isCountDismiss = false;
			}
			
		}


	}
	//〓Interstital菜单(KTPlay)
	void onMenuKTPlayInterstital()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 1000;
		}


		// GUI.TextField returns the edited text, and assigning it back to tf01 is what keeps
		// typing from being lost on the next call. The same tf01 supplies the identifier for all
		// three buttons below.
		tf01 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), tf01);
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "Interstitial Notice", myButtonStyle))
		{
			// Each click registers a fresh callback that logs every event it receives for this
			// identifier.
			KTPlay.ShowInterstitialNotification(tf01, (string interstitialID, KTPlay.KTInterstialNotificationEvent interstialNotificationEvent) => {
				string s = "[------Unity------] ShowInterstitialNotification interstialNotificationEvent = " + interstialNotificationEvent;
				KTPlayExample.Log(s);
			});


		}
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), "HasInterstitialNotification", myButtonStyle))
		{
			// Logs whatever HasInterstitialNotification returns for the current identifier.
			string s = "[------Unity------] HasInterstitialNotification = " + KTPlay.HasInterstitialNotification(tf01);
			KTPlayExample.Log(s);
		}	

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 4, buttonWidth, buttonHeight), "RequestInterstitialNotification", myButtonStyle))
		{
			// Nothing is logged for this request.
			KTPlay.RequestInterstitialNotification(tf01);
		}	
	}
	//〓账户管理菜单(KTAccountManager)
	void onMenuKTAccountManager()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回总菜单
			menuState = 0;
		}
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), "ShowLoginView", myButtonStyle))
		{
			// When nobody is logged in, the login view opens. Otherwise the current account is
			// logged directly and no view is shown.
			if (!KTAccountManager.isLoggedIn())
			{
				// The callback separates three outcomes. With an error set, it logs the code and
				// description. With no error and a user, it logs the user. With no error and no
				// user, it logs a failure line.
				KTAccountManager.ShowLoginView(true, (KTUser user,KTError error) => {

					Log("==============KTPLAY.CS ShowLoginView Callback ");

					if (error == null)
					{
						if (user != null)
						{
							
							Log("[------Unity------] ShowLoginView, user.userId = " + user.userId);
							Log("[------Unity------] ShowLoginView, user.headerUrl = " + user.headerUrl);
							Log("[------Unity------] ShowLoginView, user.nickname = " + user.nickname);
							Log("[------Unity------] ShowLoginView, user.gender = " + user.gender);
							Log("[------Unity------] ShowLoginView, user.score = " + user.score);
							Log("[------Unity------] ShowLoginView, user.rank = " + user.rank);
							Log("[------Unity------] ShowLoginView, user.snsUserId = " + user.snsUserId);
							Log("[------Unity------] ShowLoginView, user.loginType = " + user.loginType);
							Log("[------Unity------] ShowLoginView, user.gameUserId = " + user.gameUserId);
							Log("[------Unity------] ShowLoginView, user.scoreTag = " + user.scoreTag);
							Log("[------Unity------] ShowLoginView, user.originScore = " + user.originScore.ToString());
						
						}
						else
						{
							
							Log("[------Unity------] AccountManager KTPlayAccountEventLoginViewLogin:::loginfailer");
						}

					}
					else
					{
						
						Log("==============KTPLAY.CS ShowLoginView Error ");
						Log("[------Unity------] ShowLoginView, error.code = " + error.code);
						Log("[------Unity------] ShowLoginView, error.description = " + error.description);
				
					}
				});
			}
			else
			{
				
				// This branch runs only after isLoggedIn() returned true, and reads the account at
				// once instead of waiting for a callback.
				KTUser user = KTAccountManager.CurrentAccount();
			
				Log("[------Unity------] ShowLoginView, user.userId = " + user.userId);
				Log("[------Unity------] ShowLoginView, user.headerUrl = " + user.headerUrl);
				Log("[------Unity------] ShowLoginView, user.nickname = " + user.nickname);
				Log("[------Unity------] ShowLoginView, user.gender = " + user.gender);
				Log("[------Unity------] ShowLoginView, user.score = " + user.score);
				Log("[------Unity------] ShowLoginView, user.rank = " + user.rank);
				Log("[------Unity------] ShowLoginView, user.snsUserId = " + user.snsUserId);
				Log("[------Unity------] ShowLoginView, user.loginType = " + user.loginType);
				Log("[------Unity------] ShowLoginView, user.gameUserId = " + user.gameUserId);
				Log("[------Unity------] ShowLoginView, user.scoreTag = " + user.scoreTag);
				Log("[------Unity------] ShowLoginView, user.originScore = " + user.originScore.ToString());
				Log("[------Unity------] ShowLoginView, user.needPresentNickname = " + user.needPresentNickname);
				Log("[------Unity------] ShowLoginView, user.isNicknameChanged = " + user.isNicknameChanged);
				
			}
		}
		
			
		// The entry buttons below prepare tf01–tf03 for the next screen. The account sub-screens
		// read at most tf01, except Set Nick Name, which reads all three.
		if (GUI.Button(new Rect(Screen.width /4, startHeight + (buttonSpace + buttonHeight) * 2,  buttonWidth, buttonHeight), "Login With Game User", myButtonStyle))
		{
			tf01 = "Input userId";
			tf02  = string.Empty;
			tf03 = string.Empty;
			menuState = 2001;
		}

		if (GUI.Button(new Rect(Screen.width /4, startHeight + (buttonSpace + buttonHeight) * 3,  buttonWidth, buttonHeight), "Set Nick Name", myButtonStyle))
		{
			tf01 = "Input nickname";
			tf02 = "Input headpath";
			// tf03 starts as "0" because the Set Nick Name screen parses it as an int.
			tf03 = "0";
			menuState = 2002;
		}	

		
		if (GUI.Button(new Rect(Screen.width /4, startHeight + (buttonSpace + buttonHeight) * 4,  buttonWidth, buttonHeight), "Current User", myButtonStyle))
		{
			// Nothing is logged when no one is logged in.
			if (KTAccountManager.isLoggedIn())
			{
				  
				KTUser user = KTAccountManager.CurrentAccount();

				
				Log("[------Unity------] CurrentAccount, user.userId = " + user.userId);
				Log("[------Unity------] CurrentAccount, user.headerUrl = " + user.headerUrl);
				Log("[------Unity------] CurrentAccount, user.nickname = " + user.nickname);
				Log("[------Unity------] CurrentAccount, user.gender = " + user.gender);
				Log("[------Unity------] CurrentAccount, user.score = " + user.score);
				Log("[------Unity------] CurrentAccount, user.rank = " + user.rank);
				Log("[------Unity------] CurrentAccount, user.snsUserId = " + user.snsUserId);
				Log("[------Unity------] CurrentAccount, user.loginType = " + user.loginType);
				Log("[------Unity------] CurrentAccount, user.gameUserId = " + user.gameUserId);
				Log("[------Unity------] CurrentAccount, user.scoreTag = " + user.scoreTag);
				Log("[------Unity------] CurrentAccount, user.originScore = " + user.originScore.ToString());
				Log("[------Unity------] CurrentAccount, user.needPresentNickname = " + user.needPresentNickname);
				Log("[------Unity------] CurrentAccount, user.isNicknameChanged = " + user.isNicknameChanged);
			}
		}


		
		
		if (GUI.Button(new Rect(Screen.width /4, startHeight + (buttonSpace + buttonHeight) * 5,  buttonWidth, buttonHeight), "UserProfile", myButtonStyle))
		{
			tf01 = "Input userId";
			tf02  = string.Empty;
			tf03 = string.Empty;
			menuState = 2003;
		}
		if (GUI.Button(new Rect(Screen.width /4, startHeight + (buttonSpace + buttonHeight) * 6,  buttonWidth, buttonHeight), "SetUserProfileLocks", myButtonStyle))
		{
			tf01  = string.Empty;
			tf02  = string.Empty;
			tf03 = string.Empty;
			menuState = 2004;
		}
		
	
		// Logout is only requested while a session exists.
		if (GUI.Button(new Rect(Screen.width /4, startHeight + (buttonSpace + buttonHeight) * 7,  buttonWidth, buttonHeight), "Logout", myButtonStyle))
		{
			if (KTAccountManager.isLoggedIn())
			{
				KTAccountManager.Logout();
			}
		}

		// Logs the boolean result of isLoggedIn and has no other effect.
		if (GUI.Button(new Rect(Screen.width /4, startHeight + (buttonSpace + buttonHeight) * 8,  buttonWidth, buttonHeight), "IsLoggedIn", myButtonStyle))
		{
			string s = "[------Unity------]isLogin:" + KTAccountManager.isLoggedIn();
			Log(s);
		}	
	}


	
	void onMenuAccountManagerLoginWithGameUser()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回账户菜单
			menuState = 2000;
		}

		// tf01 holds the game user id passed to LoginWithGameUser. It starts as hint text, which
		// is sent unchanged if the field is not edited.
		tf01 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), tf01);

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "LoginWithGameUser", myButtonStyle))
		{
			KTAccountManager.LoginWithGameUser(tf01,(KTUser user, KTError error) => {

				// user and error are checked independently, so a callback that carries both logs
				// both blocks.
				if (user != null)
				{
					Log("[------Unity------] LoginWithGameUser, user.userId = " + user.userId);
					Log("[------Unity------] LoginWithGameUser, user.headerUrl = " + user.headerUrl);
					Log("[------Unity------] LoginWithGameUser, user.nickname = " + user.nickname);
					Log("[------Unity------] LoginWithGameUser, user.gender = " + user.gender);
					Log("[------Unity------] LoginWithGameUser, user.score = " + user.score);
					Log("[------Unity------] LoginWithGameUser, user.rank = " + user.rank);
					Log("[------Unity------] LoginWithGameUser, user.snsUserId = " + user.snsUserId);
					Log("[------Unity------] LoginWithGameUser, user.loginType = " + user.loginType);
					Log("[------Unity------] LoginWithGameUser, user.gameUserId = " + user.gameUserId);
					Log("[------Unity------] LoginWithGameUser, user.scoreTag = " + user.scoreTag);
					Log("[------Unity------] LoginWithGameUser, user.originScore = " + user.originScore.ToString());
					Log("[------Unity------] LoginWithGameUser, user.needPresentNickname = " + user.needPresentNickname);
					Log("[------Unity------] LoginWithGameUser, user.isNicknameChanged = " + user.isNicknameChanged);
				}
		
				if (error != null)
				{
					Log("[------Unity------] LoginWithGameUser, error.code = " + error.code);
					Log("[------Unity------] LoginWithGameUser, error.description = " + error.description);
				}
        	});
		}
	}


	void onMenuAccountManagerSetNickName()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回账户菜单
			menuState = 2000;
		}
		
		tf01 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), tf02);
		tf03 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), tf03);
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 4, buttonWidth, buttonHeight), "SetNickName", myButtonStyle))
		{
			// The avatar path is null when the second field is empty. Any other text selects the
			// fixed Head.png under persistentDataPath, and the typed text itself is not used. For
			// example, "Input headpath" gives <persistentDataPath>/Head.png, while an empty field
			// gives null.
			string path = null;
			if (tf02.Length > 0) 
			{
				path = Application.persistentDataPath + "/Head.png";
			}
			// int.Parse(tf03) is evaluated before UpdateProfile is called, so non-numeric text in
			// the third field throws FormatException and no request is made. The callback branches
			// on isSuccess first, and only inside that branch on whether a user came back.
			KTAccountManager.UpdateProfile(tf01,path,int.Parse(tf03),(bool isSuccess,KTUser user, KTError error) =>{
				if (isSuccess)
				{
					if (user != null)
					{
						Log("[------Unity------] UpdateProfile, user.userId = " + user.userId);
						Log("[------Unity------] UpdateProfile, user.headerUrl = " + user.headerUrl);
						Log("[------Unity------] UpdateProfile, user.nickname = " + user.nickname);
						Log("[------Unity------] UpdateProfile, user.gender = " + user.gender);
						Log("[------Unity------] UpdateProfile, user.score = " + user.score);
						Log("[------Unity------] UpdateProfile, user.rank = " + user.rank);
						Log("[------Unity------] UpdateProfile, user.snsUserId = " + user.snsUserId);
						Log("[------Unity------] UpdateProfile, user.loginType = " + user.loginType);
						Log("[------Unity------] UpdateProfile, user.gameUserId = " + user.gameUserId);
						Log("[------Unity------] UpdateProfile, user.scoreTag = " + user.scoreTag);
						Log("[------Unity------] UpdateProfile, user.originScore = " + user.originScore.ToString());
						Log("[------Unity------] UpdateProfile, user.needPresentNickname = " + user.needPresentNickname);
						Log("[------Unity------] UpdateProfile, user.isNicknameChanged = " + user.isNicknameChanged);
					}
					else
					{
						Log("[------Unity------] AccountManager UpdateProfile::: no user ");
					}
				}
				else
				{
					Log("[------Unity------] UpdateProfile, error.code = " + error.code);
					Log("[------Unity------] UpdateProfile, error.description = " + error.description);
				}
			});
		}
	}

	void onMenuAccountManagerUserProfile()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回账户菜单
			menuState = 2000;
		}
		
		// tf01 is the user id whose profile is fetched. As with LoginWithGameUser, the callback
		// logs the user and the error independently.
		tf01 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), tf01);

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "UserProfile", myButtonStyle))
		{
			KTAccountManager.GetUserProfile(tf01,(KTUser user,KTError error) =>{
				
				if (user != null)
				{
					Log("[------Unity------] GetUserProfile, user.userId = " + user.userId);
					Log("[------Unity------] GetUserProfile, user.headerUrl = " + user.headerUrl);
					Log("[------Unity------] GetUserProfile, user.nickname = " + user.nickname);
					Log("[------Unity------] GetUserProfile, user.gender = " + user.gender);
					Log("[------Unity------] GetUserProfile, user.score = " + user.score);
					Log("[------Unity------] GetUserProfile, user.rank = " + user.rank);
					Log("[------Unity------] GetUserProfile, user.snsUserId = " + user.snsUserId);
					Log("[------Unity------] GetUserProfile, user.loginType = " + user.loginType);
					Log("[------Unity------] GetUserProfile, user.gameUserId = " + user.gameUserId);
					Log("[------Unity------] GetUserProfile, user.scoreTag = " + user.scoreTag);
					Log("[------Unity------] GetUserProfile, user.originScore = " + user.originScore.ToString());
				}
				
				if (error != null)
				{
					Log("[------Unity------] GetUserProfile, error.code = " + error.code);
					Log("[------Unity------] GetUserProfile, error.description = " + error.description);
				}
			});
		}
	}

	void onMenuAccountManagerSetUserProfileLocks()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回账户菜单
			menuState = 2000;
		}

		// Each button passes its own fixed int to setUserProfileLocks; this screen has no input
		// fields.
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), "setLockNickName", myButtonStyle))
		{
			KTAccountManager.setUserProfileLocks(1);
		}

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "setLockNickNameAndAvatar", myButtonStyle))
		{
			KTAccountManager.setUserProfileLocks(3);
		}

	}

	void onMenuKTAnalytics()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回总菜单
			menuState = 0;
		}
		
		// Every analytics entry button resets the fields its screen uses to empty text. Numeric
		// fields must therefore be filled in before committing, or parsing them throws.
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), "OnChargeRequest", myButtonStyle))
		{
			//跳转充值请求菜单
			tf01 = string.Empty;

			tf02 = string.Empty;
			tf03 = string.Empty;
			tf04 = string.Empty;
			tf05 = string.Empty;
			tf06 = string.Empty;

			menuState = 3001;
		}
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "OnChargeSuccess", myButtonStyle))
		{
		
			tf01 = string.Empty;

			menuState = 3002;
		}
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), "OnStageStart", myButtonStyle))
		{
		
			tf01 = string.Empty;

			menuState = 3003;
		}

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 4, buttonWidth, buttonHeight), "OnStagePass", myButtonStyle))
		{
		
			tf01 = string.Empty;
			tf02 = string.Empty;

			menuState = 3004;
		}
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 5, buttonWidth, buttonHeight), "OnStageFailed", myButtonStyle))
		{
		
			tf01 = string.Empty;
			tf02 = string.Empty;
			
			menuState = 3005;
		}

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 6, buttonWidth, buttonHeight), "OnLevelUp", myButtonStyle))
		{
		
			tf01 = string.Empty;
			tf02 = string.Empty;

			menuState = 3006;

		}
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 7, buttonWidth, buttonHeight), "SetUserProfile", myButtonStyle))
		{
			//跳转数值设置菜单

			tf01 = string.Empty;
			tf02 = string.Empty;
			tf03 = string.Empty;

			menuState = 3007;
		}
	}

	//〓充值请求菜单(KTAnalytics)
	void onMenuChargeRequest()
	{
		//return button
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 3000;
		}


		// Each row splits the button width into an 80 px label and a text field filling the rest.
		// With buttonWidth 360, the field starts 80 px to the right of the label and is 280 px
		// wide.
		float sideWidth = 80;
		float textFieldStart = Screen.width / 4 + sideWidth;
		float width = buttonWidth - sideWidth;


		// Each label names the attribute key that the text field beside it fills.
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, sideWidth, buttonHeight), "order_id (string)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, sideWidth, buttonHeight), "currency_type (string)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, sideWidth, buttonHeight), "currency_amount(int)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 4, sideWidth, buttonHeight), "iap_type (string)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 5, sideWidth, buttonHeight), "iap_amount (int)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 6, sideWidth, buttonHeight), "source (string)");

		//Input text code
		tf01 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 1, width, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 2, width, buttonHeight), tf02);
		tf03 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 3, width, buttonHeight), tf03);
		tf04 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 4, width, buttonHeight), tf04);
		tf05 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 5, width, buttonHeight), tf05);
		tf06 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 6, width, buttonHeight), tf06);


		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 7, buttonWidth, buttonHeight), "Commit ChargeRequest", myButtonStyle))
		{
			// Builds the charge_request attributes in field order. currency_amount is parsed as
			// int and iap_amount as long. Either parse throwing FormatException, for instance on
			// the empty text the screen starts with, aborts the click before LogEvent is called.
			Hashtable charge_request_attributes = new Hashtable();
			charge_request_attributes.Add("order_id", tf01);
			charge_request_attributes.Add("currency_type", tf02);
			charge_request_attributes.Add("currency_amount", int.Parse(tf03));
			charge_request_attributes.Add("iap_type", tf04);
			charge_request_attributes.Add("iap_amount", long.Parse(tf05));
			charge_request_attributes.Add("source", tf06);

			KTAnalytics.LogEvent("charge_request",charge_request_attributes);
			Log("[------Unity------] LogEvent done.");
		}
	}

	//〓充值成功菜单(KTAnalytics)
	void onMenuChargeSuccess()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 3000;
		}
		
		
		float sideWidth = 80;
		float textFieldStart = Screen.width / 4 + sideWidth;
		float width = buttonWidth - sideWidth;
		
		
		// The label sits at row 1 plus 5 px, slightly below the top of its text field.
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) + 5, sideWidth, buttonHeight), "order_id (string)");

		//Input text code
		tf01 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 1, width, buttonHeight), tf01);
		
		
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "Commit ChargeSuccess", myButtonStyle))
		{
			// The single attribute is passed as raw text without parsing, so unlike the other
			// analytics screens this commit does not depend on the field being numeric.
			Hashtable charge_success_attributes = new Hashtable();
			charge_success_attributes.Add("order_id", tf01);
		
			KTAnalytics.LogEvent("charge_success", charge_success_attributes);
			Log("[------Unity------] LogEvent done.");
		}
	}

	//〓关卡开始菜单(KTAnalytics)
	void onMenuStageStart()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 3000;
		}
		
		
		float sideWidth = 80;
		float textFieldStart = Screen.width / 4 + sideWidth;
		float width = buttonWidth - sideWidth;
		
		
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) + 5, sideWidth, buttonHeight), "stage (int)");
		
		//Input text code
		tf01 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 1, width, buttonHeight), tf01);
		
		
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "Commit StageStart", myButtonStyle))
		{
			// stage is parsed as int; empty or non-numeric text throws before the event is logged.
			Hashtable stage_start_attributes = new Hashtable();
			stage_start_attributes.Add("stage", int.Parse(tf01));
		
			KTAnalytics.LogEvent("stage_start", stage_start_attributes);
			Log("[------Unity------] LogEvent done.");
		}
	}

	//〓关卡通过菜单(KTAnalytics)
	void onMenuStagePass()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 3000;
		}
		
		
		float sideWidth = 80;
		float textFieldStart = Screen.width / 4 + sideWidth;
		float width = buttonWidth - sideWidth;
		
		
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) + 5, sideWidth, buttonHeight), "stage (int)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2 + 5, sideWidth, buttonHeight), "duration (int)");
		
		//Input text code
		tf01 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 1, width, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 2, width, buttonHeight), tf02);
		
		
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), "Commit StagePass", myButtonStyle))
		{
			// The stage pass and stage failed screens both log a stage_complete event with the
			// same stage (int) and duration (long) attributes. Only the status string differs: "1"
			// here and "0" on the failed screen.
			Hashtable stage_failed_attributes = new Hashtable();
			stage_failed_attributes.Add("stage", int.Parse(tf01));
			stage_failed_attributes.Add("duration", long.Parse(tf02));
			
			stage_failed_attributes.Add("status", "1");
			
			KTAnalytics.LogEvent("stage_complete", stage_failed_attributes);
			Log("[------Unity------] LogEvent done.");
		}
	}

	//〓关卡失败菜单(KTAnalytics)
	void onMenuStageFailed()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 3000;
		}
		
		
		float sideWidth = 80;
		float textFieldStart = Screen.width / 4 + sideWidth;
		float width = buttonWidth - sideWidth;
		
		
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) + 5, sideWidth, buttonHeight), "stage (int)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2 + 5, sideWidth, buttonHeight), "duration (int)");
		
		//Input text code
		tf01 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 1, width, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 2, width, buttonHeight), tf02);
		
		
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), "Commit StageFailed", myButtonStyle))
		{
			// Same attribute shape as the pass screen, but with status "0".
			Hashtable stage_failed_attributes = new Hashtable();
			stage_failed_attributes.Add("stage", int.Parse(tf01));
			stage_failed_attributes.Add("duration", long.Parse(tf02));

			stage_failed_attributes.Add("status", "0");

			KTAnalytics.LogEvent("stage_complete", stage_failed_attributes);
			Log("[------Unity------] LogEvent done.");
		}
	}

	//〓关卡升级菜单(KTAnalytics)
	void onMenuLevelUp()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 3000;
		}
		
		
		float sideWidth = 80;
		float textFieldStart = Screen.width / 4 + sideWidth;
		float width = buttonWidth - sideWidth;
		
		
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) + 5, sideWidth, buttonHeight), "level (int)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2 + 5, sideWidth, buttonHeight), "duration (int)");
		
		//Input text code
		tf01 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 1, width, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 2, width, buttonHeight), tf02);
		
		
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), "Commit newLevel", myButtonStyle))
		{
			// level is parsed as int and duration as long, and both go into an event named
			// "level".
			Hashtable level_up_attributes = new Hashtable();
			level_up_attributes.Add("level", int.Parse(tf01));
			level_up_attributes.Add("duration", long.Parse(tf02));
			
			KTAnalytics.LogEvent("level", level_up_attributes);
			Log("[------Unity------] LogEvent done.");
		}
	}

	//〓设置用户属性菜单(KTAnalytics)
	void onMenuSetUserProfile()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 3000;
		}

		// Hint line saying that only one of value(string) and value(int) may be filled in.
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1 , buttonWidth, buttonHeight), "value(string)和value(int)，只能任选其一填写");
		
		float sideWidth = 80;
		float textFieldStart = Screen.width / 4 + sideWidth;
		float width = buttonWidth - sideWidth;
		
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2 + 5, sideWidth, buttonHeight), "name (string)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3 + 5, sideWidth, buttonHeight), "value (string)");
		GUI.Label(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 4 + 5, sideWidth, buttonHeight), "value (int)");

		//Input text code
		tf01 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 2, width, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 3, width, buttonHeight), tf02);
		tf03 = GUI.TextField(new Rect(textFieldStart, startHeight + (buttonSpace + buttonHeight) * 4, width, buttonHeight), tf03);

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 5, buttonWidth, buttonHeight), "Commit SetUserProfile", myButtonStyle))
		{
			// Checks run in a fixed order: missing name, then both values empty, then both values
			// filled. Each failure logs a message and returns before SetUserProperty is called.
			// For example, name "vip" with an empty string value and int value "3" passes all
			// three checks and calls SetUserProperty("vip", 3).
			if (string.IsNullOrEmpty (tf01)) {
				//error
				Log("[------Unity------] SetUserProfile error ,please input name.");
				return;//do nothing
			}

			if (string.IsNullOrEmpty (tf02) && string.IsNullOrEmpty (tf03)) {
				//error
				Log("[------Unity------] SetUserProfile error ,please input stringValue or intValue.");
				return;//do nothing
			}

			if (!string.IsNullOrEmpty (tf02) && !string.IsNullOrEmpty (tf03)) {
				//error
				Log("[------Unity------] SetUserProfile error ,please input stringValue or intValue. ");
				return;//do nothing
			}
				
			// A non-empty string value selects the string overload. Otherwise the int field is
			// used; the checks above guarantee it is non-empty, and it throws FormatException if
			// it is not numeric.
			if (!string.IsNullOrEmpty (tf02)) {
				KTAnalytics.SetUserProperty (tf01, tf02);
			} else {

				if(string.IsNullOrEmpty (tf03))
				{
					tf03 = "0";
				}
				KTAnalytics.SetUserProperty(tf01, int.Parse(tf03));
			}

			Log("[------Unity------] SetUserProfile done.");

		}


	}

	//〓设置事件菜单(KTAnalytics)
	void onMenuEvent(bool isNumberical)
	{
		// Menu states 3008 and 3009 both draw this screen, passing false and true. It shows text
		// fields for tf01 and tf02 and a Commit Event button.
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 3000;
		}

		tf01 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), tf02);
		
		
		
		GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), "Commit Event", myButtonStyle);
	}

	//〓总菜单(KTLeaderboard)
	void onMenuKTLeaderboard()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回总菜单
			menuState = 0;
		}
		
		// Seeds the three report fields with hint text. The score hint is not numeric, so it must
		// be replaced before ReportScore can parse it.
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1,buttonWidth, buttonHeight), "ReportScore", myButtonStyle))
		{
			tf01 = "Input score";
			tf02 = "Input leaderboardID";
			tf03  = "Input tag";
			menuState = 4001;
		}
	}
	//〓提交积分菜单(KTLeaderboard)
	void onMenuLeaderboardReportScore()
	{
		// This screen starts at row 1, leaving row 0 empty. Return, score, leaderboard id, tag and
		// submit fill rows 1 to 5.
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回排行菜单
			menuState = 4000;
		}
		
		
		tf01 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), tf02);
		tf03 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 4, buttonWidth, buttonHeight), tf03);

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 5,buttonWidth, buttonHeight), "ReportScore", myButtonStyle))
		{
			// Logs the leaderboard id and tag before the call. tf01 is parsed as long, so
			// non-numeric text throws and nothing is reported.
			Log("tf02" + tf02 + "\ntf03" + tf03);
			KTLeaderboard.ReportScore(long.Parse(tf01),tf02,tf03,(string leaderboardID, KTError error) =>{

				// This line is written for every callback, including one that carries an error;
				// the error details are then logged below it.
				Log("[------Unity------] ReportScore, success, leaderboardID = " + leaderboardID);
			
				if (error != null)
				{
					Log("[------Unity------] ReportScore, error.code = " + error.code);
					Log("[------Unity------] ReportScore, error.description = " + error.description);
				}
            });
		}
	}


	void onMenuKTOther()
	{
		// Shares the counter with the KTPlay menu; it advances once per call while the sequence is
		// armed.
		if (isCountDismiss)
		{
			dismissTimes++;
		}
		
		// Return goes to the main menu, which disarms the counter on its next draw.
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回总菜单
			menuState = 0;
		}
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), "KTIsEnable", myButtonStyle))
		{
				string s = "[------Unity------]KTIsEnable:" + KTPlay.IsEnabled();
				Log(s);
			
		}
		
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "SetNotificationEnabled", myButtonStyle))
		{
			// tf01 is seeded with the hint text "0 or 1", and the next screen reads it as the
			// flag.
			tf01 = "0 or 1";
			tf02 = string.Empty;
			tf03 = string.Empty;
			menuState = 7001;
		}



		float temp = startHeight + (buttonSpace + buttonHeight) * 3;
		if (GUI.Button(new Rect(Screen.width / 4, temp, buttonWidth, buttonHeight), "IsKTPlayViewShowing", myButtonStyle))
		{

			// Arms the same timed sequence as Dismiss in the KTPlay menu. Here, IsShowing is also
			// logged right after Show and right after Dismiss.
			isCountDismiss = true;
		}
		
		if (isCountDismiss)
		{
			if (KTPlay.IsEnabled() && !KTPlay.IsShowing() && dismissTimes > 50)
			{
				KTPlay.Show();
				string s = "[------Unity------]KT_IsKTPlayViewShowing:" + KTPlay.IsShowing();
				Log(s);
			}
			if (KTPlay.IsEnabled() && KTPlay.IsShowing() && dismissTimes > 100)
			{
				dismissTimes = 0;
				KTPlay.Dismiss();
				string s = "[------Unity------]KT_IsKTPlayViewShowing:" + KTPlay.IsShowing();
				Log(s);
				isCountDismiss = false;
			}
			
		}
	}

	void onMenuOtherSetNotificationEnabled()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			//返回Other菜单
			menuState = 7000;
		}
		
		tf01 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), tf01);

		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "SetNotificationEnabled", myButtonStyle))
		{
			
			// The flag is true whenever the text contains the character 1 anywhere. "1" and "10"
			// give true, "0" gives false, and the untouched hint "0 or 1" also gives true.
			bool canSave = tf01.Contains("1");
			KTPlay.SetNotificationEnabled(canSave);
		}
	}

	void onMenuSetLanguage()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 0;
		}
		
		tf01 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), tf02);


		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 3, buttonWidth, buttonHeight), "Set Language", myButtonStyle))
		{
			// Passes the preferred and alternate language text as typed, starting from the seeded
			// hints, and logs the value SetLanguage returns.
			Log("[------Unity------] SetLanguage, result = " +KTPlay.SetLanguage(tf01, tf02));
		}	
	}


	void onMenuDeepLink()
	{
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 0, buttonWidth, buttonHeight), "Return", myButtonStyle))
		{
			menuState = 0;
		}

		tf01 = GUI.TextField(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 1, buttonWidth, buttonHeight), tf01);
		if (GUI.Button(new Rect(Screen.width / 4, startHeight + (buttonSpace + buttonHeight) * 2, buttonWidth, buttonHeight), "Confrim", myButtonStyle))
		{
			// Opens the deep link named in tf01, which starts as the hint text seeded by the main
			// menu.
			KTPlay.OpenDeepLink(tf01);
		}	
	}

}
