/*
 * Fills one page of the server info popup from deserialized page data: background and optional
 * character textures, an action button, titles, label blocks and meta labels. Text fields hold
 * every language at once as quoted values joined by ",", and ParseLocalizedString picks the value
 * for the current Options.Language. An empty value hides its label, and "#" shows it blank. Meta
 * labels are shown as written, without language selection. The page button is kept so that
 * OnCustomButton can forward clicks to it.
 */
using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public class ServerInfoPageElement : MonoBehaviour
{
    [Inject] private EVTELIX.Settings settings;
    [Inject] private UIManager uiManager;
    [Inject] private UIAssetManager uiAssetManager;

    [SerializeField] private RawImage background;

    [SerializeField] private RawImage character;

    [SerializeField] private GameObject CloseButton;

    [SerializeField] private Text btnLabel;

    [SerializeField] private Text[] rightFullLabels;
    [SerializeField] private Text[] rightBottomLabels;
    [SerializeField] private Text[] leftFullLabels;

    [SerializeField] private Text[] leftBottomLabels;

    [SerializeField] private Text[] centerBottomLabels;

    [SerializeField] private Text leftTitle;

    [SerializeField] private Text rightTitle;

    [SerializeField] private Text centerTitle;

    [SerializeField] private Text rightFullResizeLabel;

    [SerializeField] private Text rightBottomOffsetUpLabel;

    [SerializeField] private Text rightBottomOffsetDownLabel;

    [SerializeField] private Text leftFullResizeLabel;

    [SerializeField] private Text leftBottomOffsetUpLabel;

    [SerializeField] private Text leftBottomOffsetDownLabel;
    [SerializeField] private Text       centerBottomOffsetUpLabel;

    [SerializeField] private Text       centerBottomOffsetDownLabel;

    private InfoPopupConfigurationPageButton button;

    public void Init(InfoPopupConfigurationPage pageData)
    {
        DependencyInjector.Inject(this);

        background.texture = uiAssetManager.LoadTexture2D(pageData.Background);
        if(String.IsNullOrEmpty(pageData.Character))
        {
            character.gameObject.SetActive(false);
        }
        else
        {
            character.gameObject.SetActive(true);
            character.texture = uiAssetManager.LoadTexture2D(pageData.Character);
        }
        
        button = pageData.Button;
        button.Init();
        // An empty button name falls back to the button's own default text rather than hiding the
        // label.
        if(String.IsNullOrEmpty(button.ButtonName))
        {
            btnLabel.text = button.GetDefaultButtonName();
        }
        else
        {
            ParseLocalizedString(btnLabel, button.ButtonName);
        }

        ParseLocalizedString(leftTitle, pageData.LeftTitle);
        ParseLocalizedString(rightTitle, pageData.RightTitle);
        ParseLocalizedString(centerTitle, pageData.CenterTitle);

        // The close button shows when the flag is absent from the XML or set to True; only an
        // explicit value other than True hides it.
        CloseButton.SetActive(!pageData.IsCloseButtonEnabledSpecified || pageData.IsCloseButtonEnabled == EnumBool.True);

        ParseLabelsBlock(rightFullLabels, pageData.RightFullLabels);
        ParseLabelsBlock(rightBottomLabels, pageData.RightBottomLabels);
        ParseLabelsBlock(leftFullLabels, pageData.LeftFullLabels);
        ParseLabelsBlock(leftBottomLabels, pageData.LeftBottomLabels);
        ParseLabelsBlock(centerBottomLabels, pageData.CenterBottomLabels);


        ParseMetaLabel(rightFullResizeLabel, pageData.RightFullResizeLabel);
        ParseMetaLabel(rightBottomOffsetUpLabel, pageData.RightBottomOffsetUpLabel);
        ParseMetaLabel(rightBottomOffsetDownLabel, pageData.RightBottomOffsetDownLabel);
        ParseMetaLabel(leftFullResizeLabel, pageData.LeftFullResizeLabel);
        ParseMetaLabel(leftBottomOffsetUpLabel, pageData.LeftBottomOffsetUpLabel);
        ParseMetaLabel(leftBottomOffsetDownLabel, pageData.LeftBottomOffsetDownLabel);
        ParseMetaLabel(centerBottomOffsetUpLabel, pageData.CenterBottomOffsetUpLabel);
        ParseMetaLabel(centerBottomOffsetDownLabel, pageData.CenterBottomOffsetDownLabel);
    }

    private void ParseMetaLabel(Text label, string text)
    {
        if(String.IsNullOrEmpty(text))
        {
            label.gameObject.SetActive(false);
        }
        else
        {
            label.gameObject.SetActive(true);
            label.text = text;
        }        
    }

    public void OnClose()
    {
        // Closes whatever screen UIManager currently reports as active, not a screen reference
        // held by this page.
        uiManager.ActiveScreen.CloseScreen();
    }

    public void OnCustomButton()
    {
        button.OnClick();
    }
    
    private void ParseLabelsBlock(Text[] blockLabels, string[] blockStrings)
    {
        // Loops over the scene's labels, not the strings: labels without a string get null and are
        // hidden, and extra strings are ignored, so three labels with two strings hide the third.
        for(int i=0;i<blockLabels.Length;i++)
        {
            ParseLocalizedString(blockLabels[i], blockStrings != null && i < blockStrings.Length ? blockStrings[i] : null);
        }
    }

    private void ParseLocalizedString(Text text, string localizedString)
    {
        if(String.IsNullOrEmpty(localizedString))
        {
            text.gameObject.SetActive(false);
        }
        else if(localizedString == "#")
        {
            text.gameObject.SetActive(true);
            text.text = string.Empty;
        }
        else
        {
            text.gameObject.SetActive(true);
            // With two Language values, the input "","Hello","Hallo" splits into three pieces: a
            // lone quote, Hello, and Hallo followed by a quote; language value 1 takes index 2.
            string[] texts = localizedString.Split(new[]{"\",\""}, StringSplitOptions.None);
            // A count mismatch only warns in release builds and continues with the same indexing;
            // a missing entry yields empty text.
            // Debug builds throw.
            if(texts.Length != Enum.GetNames(typeof(Language)).Length + 1)
            {
                string error = "Server info popup string doesn't math the localized string patter - " + localizedString;
                Debug.LogWarning(error);
                if(Debug.isDebugBuild)
                {
                    throw new Exception(error);
                }
            }
            int index = (int) Options.Language + 1; //first item is always empty since each line has \" wrap. We need +1 offset to fix it
            string result = index < texts.Length ? texts[index] : String.Empty;
            // Strips the quotes left on the first and last pieces, along with any quotes inside
            // the value.
            result = result.Replace("\"", String.Empty);
            text.text = result;
        }
    }
}
