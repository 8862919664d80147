/*
 * Runs a chain of career messages keyed by a localization prefix; each prefix yields a character,
 * a message and a next entry. Init places the character portrait and leaves one button visible. A
 * next entry containing a dash is the following prefix, and Next re-runs Init with it; otherwise
 * the entry names a button and Next closes the screen. The clan buttons restart the chain with a
 * clan prefix, and JoinClan saves the chosen clan and continues with a fixed prefix.
 */
using System;
using System.Diagnostics;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using VMProfileEdit = ProfileSelectController;

public class VMCareerMessage : DeprecatedViewModelAbstract
{
    [Inject]
    private PlayerManager playerManager;
    
    [Inject]
    private EnvironmentManager envManager;
    
    [Inject]
    private UIAssetManager assetManager;

    [Inject]
    private GameEventManager gameEventManager;

    [SerializeField]
    private UILabel message;

    [SerializeField]
    private GameObject buttonsParent;

    [SerializeField]
    private GameObject charactersParent;

    [SerializeField]
    private UISprite clanLogo;

    [SerializeField]
    private UILabel characterName;

    /// <summary>
    /// Prefix of the message on screen. Init sets it, and every lookup appends a suffix such as
    /// -character, -message or -next.
    /// </summary>
    private string currentMessagePrefix;

    /// <summary>
    /// Prefix that Next will show, or null when the current message ends the chain.
    /// </summary>
    private string nextMessage = null;

    public Action OnCloseCallback;

    /// <summary>
    /// Button whose after-click handlers the back key runs. It is null on the join-clan step, so
    /// back then just closes.
    /// </summary>
    private NoBindingButton backButton;

    public void Init(string prefix)
    {
        currentMessagePrefix = prefix;
        InitCharacter();
        InitTextAndButtons();
    }

    public override void OnBackPressed()
    {
        if (backButton != null)
        {
            EventDelegate.Execute(backButton.onAfterAnimationClick);
        }
        else
        {
            CloseScreen();
        }
    }
    
    private void InitCharacter()
    {
        string character = (currentMessagePrefix + "-character").Localize();
        // The clan-member character is specialized by the profile's clan number; for example, clan
        // 3 gives clan-member3.
        if (character.Equals("clan-member"))
        {
            character += settings.Profile.Clan;
        }

        {
            // Removes the previous portrait so a chained message shows one character. Unity defers
            // Destroy to the end of the frame, so the old child still exists until then.
            Transform charactersTransform = charactersParent.transform;
            if (charactersTransform.childCount > 0)
                Destroy(charactersTransform.GetChild(0).gameObject);
        }

        GameObject characterPrefab = assetManager.GetCharacterPrefab(character);
        if (characterPrefab == null)
        {
            UnityEngine.Debug.LogWarning("VMCareerMessage.InitCharacter(): can't load character '"
                                         + character + "', prefix '" + currentMessagePrefix + "'");
            return;
        }

        GameObject characterObj = characterPrefab.Instantiate(charactersParent.transform);
        if (characterObj == null)
        {
            UnityEngine.Debug.LogWarning("VMCareerMessage.InitCharacter(): can't instantiate character '"
                                         + character + "', prefix '" + currentMessagePrefix + "'");
            return;
        }
        characterName.text = character.Localize();
        // Anchors the portrait to the right edge and full height of charactersParent, with the
        // left edge unanchored. The mechanic's right edge is offset by 230 instead of 0.
        UITexture characterTexture = characterObj.GetComponent<UITexture>();
        characterTexture.SetAnchor(charactersParent);
        characterTexture.leftAnchor.target = null;
        characterTexture.rightAnchor.Set(1, character.Equals("mechanic") ? 230 : 0);
        characterTexture.topAnchor.Set(1, 0);
        characterTexture.bottomAnchor.Set(0, 0);
        characterTexture.ResetAnchors();
        characterTexture.UpdateAnchors();
    }

    private void InitTextAndButtons()
    {
        message.text = Localization.Get(currentMessagePrefix + "-message");

        GameObject currentButton;
        string buttonText = Localization.Get(currentMessagePrefix + "-next");
        // A dash marks another message prefix. A plain word instead names a button-<word> child,
        // matched case-insensitively.
        if (buttonText.Contains("-"))
        {
            currentButton = SetOnlyOneChildActive(buttonsParent, "Button-Next");
            nextMessage = buttonText;
        }
        else
        {
            currentButton = SetOnlyOneChildActive(buttonsParent, "button-" + buttonText, true);
            nextMessage = null;
        }

        backButton = currentButton.GetComponentInChildren<NoBindingButton>();

        // On the join-clan step the clans button is shown, and the join button is visible only
        // while the clan logo is active and enabled.
        if (buttonText.ToLower() == "joinclan")
        {
            backButton = null;

            GameObject clansButton = buttonsParent.transform.FindChild("Button-Clans").gameObject;
            clansButton.SetActive(true);
            currentButton.SetActive(clanLogo.isActiveAndEnabled);
        }

        NGUITools.AdjustDepth(currentButton, 100);
    }

    public static GameObject SetOnlyOneChildActive(GameObject go, string childName, bool caseInsensitive = false)
    {
        GameObject foundCurrentButton = null;

        Transform parent = go.transform;
        foreach (Transform obj in parent)
        {
            // Every child is toggled: matching ones are shown and all others hidden. With several
            // matches the last is returned; with none, null is returned.
            var found = caseInsensitive ? obj.name.ToLower().Equals(childName.ToLower()) : obj.name.Equals(childName);
            obj.gameObject.SetActive(found);

            if (found)
            {
                foundCurrentButton = obj.gameObject;
            }
        }

        return foundCurrentButton;
    }

    public void Next()
    {
        if (nextMessage != null)
        {
            Init(nextMessage);
        }
        else {
            Close();
        }
    }
    
    public void EndCareer()
    {
        uiManager.LoadScene("Lobby");
    }

    public void Shop()
    {
        UnityEngine.Object.Destroy(envManager.GetRaceEnvironment());
        ShopMainController.Filter.Reset();
        uiManager.LoadScene("Shop");
    }

    public void Profile()
    {
        uiManager.LoadScene<VMProfileEdit>("Lobby");
    }
    
    public void Close()
    {
        CloseScreen(() => OnCloseCallback.Fire());
    }
    
    public void ChooseClan(string buttonName)
    {
        // Expects the clan number to start at index 10 of the button name. A shorter name or
        // non-digits there make Substring or int.Parse throw.
        int index = int.Parse(buttonName.Substring(10));
        clanLogo.gameObject.SetActive(true);
        clanLogo.spriteName = "logo" + index;
        Init("clan" + index);
    }
    
    public void JoinClan()
    {
        // Reads the clan id back from the sprite name that ChooseClan set, which is logo followed
        // by the number.
        int clanId = int.Parse(clanLogo.spriteName.Substring("logo".Length));
        settings.Profile.Clan = clanId;
        clanLogo.gameObject.SetActive(false);
        Init("2-10-forcedClanJoin2");
        // The profile is updated before the server call, and that call's completion does nothing.
        playerManager.SetClan(clanId, () => {});
    }
}
