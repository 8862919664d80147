/*
 * Keeps a Messages collection of NDataTeamChatEntry items in step with a profile's team chat.
 * Update feeds a response into the profile, copies entries into Messages, trims the collection to
 * its last 30, and then pushes the new-entry count to the NDataTopCarInfo context. Clear resets
 * the loading flag, the input text and the messages, and sets that count to zero. Settings are
 * injected in the constructor and passed to every entry that is created.
 */
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class NDataTeamChat : EZData.Context
{
    [Inject]
    private EVTELIX.Settings settings;

    public NDataTeamChat()
    {
        // Fills the [Inject] settings field; this must happen before AddMessages, which hands
        // settings to every entry it creates.
        DependencyInjector.InjectObject(this);
    }

    private readonly EZData.Property<bool> privateLoadingMessagesProperty = new EZData.Property<bool>(false);
    public EZData.Property<bool> LoadingMessagesProperty
    {
        get { return privateLoadingMessagesProperty; }
    }

    public bool LoadingMessages
    {
        get { return LoadingMessagesProperty.GetValue(); }
        set { LoadingMessagesProperty.SetValue(value); }
    }


    private readonly EZData.Property<string> privateMessageInputProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> MessageInputProperty
    {
        get { return privateMessageInputProperty; }
    }

    public string MessageInput
    {
        get { return MessageInputProperty.GetValue(); }
        set { MessageInputProperty.SetValue(value); }
    }


    private readonly EZData.Collection<NDataTeamChatEntry> privateMessages = new EZData.Collection<NDataTeamChatEntry>(false);
    public EZData.Collection<NDataTeamChatEntry> Messages
    {
        get { return privateMessages; }
    }

    public void Clear()
    {
        LoadingMessages = false;
        MessageInput = string.Empty;
        Messages.Clear();
        UpdateNewMessagesCountBadge(0);
    }

    public void Update(EVTELIX.Profile profile, TeamChatResponse response)
    {
        profile.TeamChat.Update(response);
        // After construction or Clear the collection is empty, so the profile's full entry list is
        // loaded first and new entries are appended after it.
        if (Messages.Count == 0)
            AddMessages(profile.TeamChat.Entries);
        // Appends the new entries. The loop below then removes index 0 until 30 remain; with 35
        // messages it runs i from 5 down to 1, which is five removals.
        AddMessages(profile.TeamChat.GetAndClearNewEntries());

        // Remove obsolete messages:
        for (int i = Messages.Count - 30; i > 0; --i)
            Messages.Remove(0);

        UpdateNewMessagesCountBadge(profile.TeamChat);
    }

    public static void UpdateNewMessagesCountBadge(EVTELIX.TeamChat chat)
    {
        UpdateNewMessagesCountBadge(chat.NewEntriesCount);
    }

    /// <summary>
    /// Skips the update when GetContext returns null, so Clear and Update still complete when no
    /// NDataTopCarInfo context is available.
    /// </summary>
    private static void UpdateNewMessagesCountBadge(int teamChatNewMessages)
    {
        NDataTopCarInfo topCarData = N2ORootContext.GetContext<NDataTopCarInfo>();
        if (topCarData != null)
            topCarData.TeamChatNewMessages = teamChatNewMessages;
    }

    private void AddMessages(ICollection<EVTELIX.TeamChatEntry> entries)
    {
        if (entries == null || entries.IsEmpty())
            return;

        NDataTeams teams = N2ORootContext.GetContext<NDataTeams>();
        TeamMember leader = null;
        // Searches every event for a member with LEADER position. The break leaves only the inner
        // loop, so a leader found in a later event replaces an earlier one.
        if (teams.MemberTeam.Team.__isset.eventMembers)
            foreach (TeamEventFullInfo teamEvent in teams.MemberTeam.Team.EventMembers)
                if (teamEvent.__isset.members)
                    foreach (TeamEventMemberFullInfo member in teamEvent.Members)
                        if (member.Member.TeamPosition == TeamPosition.LEADER)
                        {
                            leader = member.Member;
                            break;
                        }

        // Each entry is built with the leader's UserId, or -1 when no leader was found or the team
        // has no event members set.
        foreach (EVTELIX.TeamChatEntry entry in entries)
            Messages.Add(new NDataTeamChatEntry(settings, entry, leader != null ? leader.UserId : -1));
    }
}
