/*
 * Builds a client-side clan snapshot from a PlayerIO message and publishes it through ClanCentral.
 * The Clan constructor reads fields in strict positional order, so its index counter must match
 * the sender's layout exactly. ClanCentral.GotUpdate clears the loading covers of every clan
 * action, replaces or clears the stored clan, and raises the static Updated event.
 */
using PlayerIOClient;
using System;
using System.Collections.Generic;
using UnityEngine;

public class Clan
{

    public string tag, name;
    public List<ClanMember> users;
    public List<ClanMessage> messages;

    public Clan(Message m)
    {
        tag = m.GetString(0);
        name = m.GetString(1);

        users = new List<ClanMember>();
        messages = new List<ClanMessage>();

        // Layout: tag, name, member count, three fields per member, message count, three fields
        // per message. With two members, their fields occupy 3–8 and the message count is at 9.
        uint i = 2;
        int ln = m.GetInt(i++);
        for (int f = 0; f < ln; f++)
        {
            ClanMember mem = new ClanMember();
            mem.cuid = m.GetString(i++);
            mem.leader = m.GetBoolean(i++);
            mem.pledge = m.GetBoolean(i++);
            users.Add(mem);
        }
        // Non-pledged members sort before pledged ones, and within each group leaders come first.
        users.Sort(MemberComparison);

        ln = m.GetInt(i++);
        for (int f = 0; f < ln; f++)
        {
            ClanMessage msg = new ClanMessage();
            msg.cuid = m.GetString(i++);
            msg.time = DateTime.FromBinary(m.GetLong(i++));
            msg.text = m.GetString(i++);
            messages.Add(msg);
        }
    }

    int MemberComparison(ClanMember m1, ClanMember m2)
    {
        // bool.CompareTo gives -1, 0 or 1 with false below true; doubling the pledge term lets it
        // outweigh the leader term, whose negation puts leaders ahead.
        return m1.pledge.CompareTo(m2.pledge) * 2 + m1.leader.CompareTo(m2.leader) * -1;
    }
}

public class ClanMember
{
    public string cuid;
    public bool leader;
    public bool pledge;
}

public class ClanMessage
{
    public string cuid;
    public DateTime time;
    public string text;

    public DatabaseObject CreateOb()
    {
        DatabaseObject ob = new DatabaseObject();
        ob.Set("cuid", cuid);
        ob.Set("time", time);
        ob.Set("text", text);
        return ob;
    }
}

public class ClanCentral
{
    public Clan clan;

    public static event System.Action Updated;

    public void GotUpdate(Message m)
    {
        LoadingCover.Hide("joinclan");
        LoadingCover.Hide("createclan");
        LoadingCover.Hide("leaveclan");
        LoadingCover.Hide("approveclanmember");
        LoadingCover.Hide("kickclanmember");
        // An empty tag in position 0 means the player has no clan.
        if (m.GetString(0) == string.Empty)
        {
            clan = null;
        }
        else
            clan = new Clan(m);
        // Static event, so every subscriber hears every update, whichever ClanCentral received it.
        if (Updated != null)
        {
            Updated();
        }
    }

}
