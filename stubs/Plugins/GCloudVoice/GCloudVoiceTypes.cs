// Stand-in of GCloudVoice: the voice modes and the roles in a national room.
namespace gcloud_voice
{
    /// <summary>How the voice engine is used: live room talk, recorded messages, or speech to text.</summary>
    public enum GCloudVoiceMode
    {
        RealTime = 0,
        Messages = 1,
        Translation = 2,
    }

    /// <summary>A member's role in a national (large) room: speaking or only listening.</summary>
    public enum GCloudVoiceRole
    {
        ANCHOR = 1,
        AUDIENCE = 2,
    }
}
