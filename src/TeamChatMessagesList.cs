/*
 * Lays out a vertically scrolling team chat list and creates element objects only for messages
 * that come near the visible area. FillMessages returns every child to the unused pool and sorts
 * the messages newest first. It waits until the end of the frame before the first layout.
 * LateUpdate then runs the layout again once the panel offset stops changing between frames.
 * Elements are popped from the unused stack, or cloned from an existing element when the stack is
 * empty, and are keyed by message index.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Extensions;
using UnityEngine;

public class TeamChatMessagesList : QuickGettersMonoBehaviour
{
    private readonly Dictionary<int, TeamChatListElement> messages = new Dictionary<int, TeamChatListElement>();
    private readonly Stack<TeamChatListElement> unused = new Stack<TeamChatListElement>();
    private bool ready;
    private int span = 10;

    private readonly List<TeamChatEntry> messageDatas = new List<TeamChatEntry>();
    private long leaderUserId;
    /// <summary>
    /// Starts at float.MaxValue so the first LateUpdate always sees a change.
    /// </summary>
    private float prevFrameVerticalPanelShift = float.MaxValue;
    private bool needUpdate;

    private float VerticalPanelShift
    {
        get { return -transform.localPosition.y; }
    }

    private void ClearAndUpdateFromChildren(int count = 0)
    {
        messages.Clear();
        unused.Clear();

        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            TeamChatListElement el = child.GetComponent<TeamChatListElement>();
            el.gameObject.SetActive(false);
            unused.Push(el);
        }

        while (unused.Count < count)
        {
            InstantiateNewMessageInUnused();
        }
    }

    private void Awake()
    {
        if (!ready)
        {
            ClearAndUpdateFromChildren();
        }
    }

    public void FillMessages(List<TeamChatEntry> md, long leaderId)
    {
        // Blocks layout until ShiftAfterFill has waited for the end of the frame.
        ready = false;
        // Pre-creates a pooled element for every message, so layout after this fill pops from the
        // pool instead of instantiating.
        ClearAndUpdateFromChildren(md.Count);

        messageDatas.Clear();
        messageDatas.AddRange(md);
        messageDatas.Sort((m1, m2) => m2.Timestamp.CompareTo(m1.Timestamp));

        leaderUserId = leaderId;

        StartCoroutine(ShiftAfterFill());
    }

    private IEnumerator ShiftAfterFill()
    {
        yield return new WaitForEndOfFrame();
        ready = true;
        UpdateMessagesVisibility();
        SelfScrollView.Reset(new Vector2(0, Panel.height / 2));
    }

    private void LateUpdate()
    {
        // Layout runs only on a frame where the offset equals the previous frame's, that is, once
        // scrolling pauses after a change.
        if (!prevFrameVerticalPanelShift.Equals(VerticalPanelShift))
        {
            needUpdate = true;
            prevFrameVerticalPanelShift = VerticalPanelShift;
        }
        else if (needUpdate)
        {
            UpdateMessagesVisibility();
        }
    }

    [ContextMenu("Update messages visibility")]
    public void UpdateMessagesVisibility()
    {
        if (!ready)
        {
            return;
        }

        needUpdate = false;
        Vector3 pos = Vector3.zero;
        var defaultEl = GetPrefab().GetComponent<UIWidget>();
        // A message with no element yet is assumed to be twice the template's height, so later
        // positions can move once real elements report their heights.
        var defaultHeight = defaultEl.height*2f;
        for (int i = 0; i < messageDatas.Count; i++)
        {
            var el = messages.GetOrNull(i);

            var height = el != null ? el.Widget.height : defaultHeight;
            // Each center sits half its height past the previous end. With span 10 and heights 40
            // and 60, the centers are 20 and 20+20+10+30=80.
            pos.y += height/2;

            // Only messages whose center is closer than one panel height to the current shift get
            // an element created and positioned.
            if (MathfUtils.Delta(VerticalPanelShift, pos.y) < Panel.height)
            {
                if (el == null)
                {
                    el = GetOrCreateMessage(i);
                }
                el.transform.localPosition = pos;
            }

            pos.y += height / 2 + span;
        }
    }

    private TeamChatListElement GetOrCreateMessage(int index)
    {
        TeamChatListElement el = messages.GetOrNull(index);
        if (el == null
            && index >= 0 && index < messageDatas.Count)
        {
            el = AddMessageFromUnused(index);
            var message = messageDatas[index];
            el.SetData(index, message, message.UserId == leaderUserId);
        }

        return el;
    }

    private TeamChatListElement AddMessageFromUnused(int index)
    {
        if (messages.ContainsKey(index))
        {
            return messages[index];
        }

        if (unused.Count == 0)
        {
            InstantiateNewMessageInUnused();
        }

        TeamChatListElement el = unused.Pop();
        el.gameObject.SetActive(true);
        messages.Add(index, el);

        return el;
    }

    private void InstantiateNewMessageInUnused()
    {
        GameObject instOf = GetPrefab();
        var instance = instOf.Instantiate(transform);
        instance.SetActive(false);
        TeamChatListElement el = instance.GetComponent<TeamChatListElement>();
        unused.Push(el);
    }

    private GameObject GetPrefab()
    {
        if (messages.Count > 0)
        {
            return messages.AnyNotNull().gameObject;
        }

        // With no active messages the template is the top of the unused stack, so the list needs
        // at least one child element to clone from.
        return unused.Peek().gameObject;
    }
}
