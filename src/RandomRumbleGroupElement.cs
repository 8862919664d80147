/*
 * Sets up one rumble card in the selection list: localized name, entry fee, id-based background
 * and tint, and rewards shown for a full rumble. Init must run first, since the join button passes
 * the stored rumble to the callback given there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EVTELIX.Network.Thrift.Model;
using static LocalizationExtensions;
using static UIExtensions;

public class RandomRumbleGroupElement : MonoBehaviour
{
    [SerializeField] RawImage background;
    [SerializeField] List<Texture> backgroundSprites;
    [SerializeField] List<Color> backgroundColors;
    [SerializeField] Image topLineImage;
    [SerializeField] Image rewardSplatImage;
    [SerializeField] Text groupName;
    [SerializeField] Text entryFee;
    [SerializeField] RumbleRewards rumbleReward;
    Action<Rumble> onEnterRumblePressed;
    Rumble rumble;

    public void Init(Rumble rumble, Action<Rumble> onEnterRumblePressed)
    {
        this.Inject();
        this.rumble = rumble;
        this.onEnterRumblePressed = onEnterRumblePressed;

        groupName.text = rumble.LocalizedName.ParseServerLocalization();
        entryFee.ShowSingleCurrency(rumble.ParticipationCost); 
        SetBackground();

        rumbleReward.Init(rumble, rumble.MaxParticipants, false);
    }

    public void JoinRumbleGroup()
    {
        onEnterRumblePressed.Fire(rumble);
    }

    void SetBackground()
    {
        // Rumble Id 1 uses the first texture and color; ids beyond the color list clamp to its
        // last index, and the same index is used for the texture list.
        var index = Mathf.Clamp(rumble.Id - 1, 0, backgroundColors.Count - 1);
        background.texture = backgroundSprites[index];
        topLineImage.color = backgroundColors[index];
        rewardSplatImage.color = backgroundColors[index];
    }
}
