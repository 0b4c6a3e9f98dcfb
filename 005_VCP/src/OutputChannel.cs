/*
 * Maps output channels to and from display names, and to the numeric ids stored in geozone setting
 * words, where an id is simply the enum's integer value. Name lookups go through instance
 * dictionaries, while the id conversions are static casts.
 */
using System;
using System.Collections.Generic;

internal class OutputChannel
{
    private IDictionary<Channel, string> channelToName;
    private IDictionary<Channel, string> outputChannels;

    public string getChannelName(int ch)
    {
        return this.getChannelName((Channel)ch);
    }

    public string getChannelName(Channel ch)
    {
        try
        {
            return this.channelToName[ch];
        }
        catch (Exception)
        {
            // Any failed lookup, such as a missing key, falls back to the name stored for None.
            return this.channelToName[Channel.None];
        }
    }

    public static Channel getChannel(int id)
    {
        // Casts without a range check, so an id with no enum member yields an unnamed Channel
        // value.
        return (Channel)id;
    }

    private IDictionary<Channel, string> geozoneChannels;
    private IDictionary<string, Channel> nameToChannel;
    private IList<Channel> normalChannels;
    private IList<Channel> geozoneChannelIds;

    public Channel getChannel(string name)
    {
        // Throws KeyNotFoundException for a name that is not in the map.
        return this.nameToChannel[name];
    }

    public int getConfigId(string name)
    {
        return OutputChannel.getConfigId(this.getChannel(name));
    }

    public static int getConfigId(Channel ch)
    {
        return (int)ch;
    }

    public string[] getChannelNames()
    {
        string[] names = null;
        names = new string[outputChannels.Count];
        this.outputChannels.Values.CopyTo(names, 0);

        return names;
    }
    public string[] getGeoChannelNames()
    {
        string[] names = null;
        names = new string[geozoneChannels.Count];
        this.geozoneChannels.Values.CopyTo(names, 0);
        return names;
    }
    public List<Channel> getAllChannels()
    {
        return new List<Channel>(this.channelToName.Keys);
    }

    /// <summary>
    /// Ids count up from None = 0, so DoutATHBlocking is 10.
    /// </summary>
    public enum Channel
    {
        None = 0,
        Led,
        Buzzer,
        Block,
        JammingBlock,
        PulseGen,
        Immobilizer,

        DoutPulseGen1,
        DoutPulseGen2,
        DoutPulseGen3,
        DoutATHBlocking,
    }
};
