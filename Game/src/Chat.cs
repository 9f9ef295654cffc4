/*
 * Keeps a local chat log for one server connection. Incoming ChatMessage messages and messages
 * this client sends are both appended to messages, and RecieveMessage fires after each append so a
 * view can redraw.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;

public class Chat
{
	public Connection conn;
    
    public List<ChatMessage> messages;

	public event Action RecieveMessage;

	public Chat( Connection conn, bool setUpHandler = false) {
		this.conn = conn;
        this.messages = new List<ChatMessage>();
        if (setUpHandler) {
            conn.OnMessage += handleMessage;
        }
	}

    public void GotMessage(Message m) {
        // Wire layout: index 0 is the sender id, index 1 is the text, and any further fields are
        // copied into extra.
        var extra = new object[m.Count - 2];
        for (uint i = 2; i < m.Count; i ++) {
            extra[i-2] = m[i];
        }
        string cuid = m.GetString(0);
        // Messages from muted senders are dropped entirely; other messages have their text passed
        // through the profanity filter.
        if (!MuteList.isMuted(cuid)) {
            AddMessage(cuid, Profanity.Filter(m.GetString(1)), extra);
        }
    }

	public void SendMessage( string txt, params object[] extra) {
        txt = FixText(txt);
		if (txt != string.Empty) {
            Message m = Message.Create("ChatMessage", txt);
            foreach (object o in extra) {
                m.Add(o);
            }
            conn.Send(m);
            // The sent message is echoed into the local log under this client's id without going
            // through the profanity filter.
            AddMessage(PIO.client.ConnectUserId, txt, extra);
        }
    }

    public string FixText(string txt) {
        txt = txt.Trim();
        // These patterns are a backslash followed by a letter, not real control characters. The
        // second Trim removes whitespace that the removals may expose.
        txt = txt.Replace("\\n", string.Empty);
        txt = txt.Replace("\\t", string.Empty);
        txt = txt.Replace("\\r", string.Empty);
        txt = txt.Trim();
        return txt;
    }

    public void AddMessage(string cuid, string txt, params object[] extra) {
        ChatMessage cm = new ChatMessage();
        cm.cuid  = cuid;
        cm.txt   = txt;
        // With no extras the default empty array stays, so extra is not null for readers.
        if (extra != null && extra.Length > 0) {
            cm.extra = extra;
        }
        messages.Add(cm);
        if (this.RecieveMessage != null) {
            this.RecieveMessage();
        }
	}

	public void handleMessage(object sender, Message m) {
        switch (m.Type) {
        case "ChatMessage":
            GotMessage(m);
            break;
		}
	}
    
}

public class ChatMessage {
	public string cuid;
	public string txt;
	public object[] extra = new object[]{};
}
