/*
 * Maps tags to damage, where an unknown tag throws KeyNotFoundException, and relays messages to
 * MessageRaised subscribers; raising with none does nothing.
 */
using System;
using System.Collections.Generic;

public static class GameUtils
{
    static readonly Dictionary<string, int> _damageByTag = new() { ["PlayerRocket"] = 2 };

    public static event Action<object> MessageRaised;

    public static int GetDamageFromTag(string tag)
    {
        return _damageByTag[tag];
    }

    public static void RaiseMessage(object message)
    {
        MessageRaised?.Invoke(message);
    }
}
