/*
 * Formats one guild log event into a line of text. UpdateLog reads the event time as DateTime
 * ticks, formats it as year/month/day/hour:minute, and writes it with the event type name,
 * operator title and operator name to the UILabel on this object.
 */
using UnityEngine;
using System;
using Quaterex.ProjectM.Protocol;
using Quaterex.ProjectM.Config;

public class GuildLogItemUIController : UIControllerBase {

    [AutoBind]
    public UILabel TimeLabel;
    [AutoBind]
    public UILabel MessageLabel;

    private string _mode = string.Empty;

    public void Awake()
    {
        
    }

    internal void UpdateLog(ProGuildEventInfo item)
    {
        // Writes to the UILabel on this object itself, not to TimeLabel or MessageLabel.
        var lable = this.transform.GetComponent<UILabel>();
        GuildEvent eventType = (GuildEvent)item.EventType;
        switch (eventType)
        {
            case GuildEvent.GuildEvent_AddMember:
                
                break;

            default:
                break;
        }

        // DateTime(long) takes 100-nanosecond ticks counted from year 1, so Time must be in that
        // unit.
        string datetime = new DateTime(item.Time).ToString("yyyy/MM/dd/HH:mm");
        // eventType is formatted through the enum's ToString, so its name appears, or its number
        // if the value has no named member.
        lable.text = string.Format("{0}   {1}   {2}  {3}", datetime, eventType, item.OperatorTitle, item.OperatorName);
    }

    public void SwitchMode(string mode)
    {

    }
}
