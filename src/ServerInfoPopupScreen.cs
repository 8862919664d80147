/*
 * Builds the server info popup from an XML string: it deserializes the page list and instantiates
 * one page element per page. When there is more than one page, it also makes one pagination button
 * per page and hands them to the snap scroller. A single page turns off both scroll components, so
 * the page stays fixed.
 */
using EVTELIX;
using N2O.Util;
using UnityEngine;
using UnityEngine.UI;

public class ServerInfoPopupScreen : ScreenController
{
    [SerializeField] private ServerInfoPageElement pagePrefab;
    [SerializeField] private Button paginationPageButton;

    [SerializeField] private Transform pagesRoot;
    [SerializeField] private Transform paginationButtonsRoot;
    
    [SerializeField] private ScrollSnapRect scrollSnapRect;
    [SerializeField] private ScrollRect scrollRect;

    public void Init(string xml)
    {
        InfoPopupConfiguration infoPopupConfiguration = xml.DeserializeXml<InfoPopupConfiguration>();
        
        bool multiplePages = infoPopupConfiguration.Pages.Length > 1;
        Button[] paginationButtons = null;

        if(multiplePages)
        {
            paginationButtons = new Button[infoPopupConfiguration.Pages.Length];
            // The array is handed over while still empty; the loop below fills each slot, and the
            // scroller holds that same array.
            scrollSnapRect.PageSelectionButtons = paginationButtons;
        }
        else
        {
            scrollRect.enabled = false;
            scrollSnapRect.enabled = false;
        }
        for (int i = 0; i < infoPopupConfiguration.Pages.Length; i++)
        {
            ServerInfoPageElement element = pagePrefab.Instantiate(pagesRoot);
            element.Init(infoPopupConfiguration.Pages[i]);
            
            if(multiplePages)
            {
                Button pagination = paginationPageButton.Instantiate(paginationButtonsRoot);
                pagination.gameObject.SetActive(true);
                paginationButtons[i] = pagination;
            }
        }
    }
}
