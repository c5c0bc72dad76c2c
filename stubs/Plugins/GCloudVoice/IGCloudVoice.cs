// Stand-in of GCloudVoice: the voice service interface, its callback delegates, events and completion codes.
namespace gcloud_voice
{
    /// <summary>
    /// A voice service. Calls return 0 on success; asynchronous calls report their end through the
    /// events, raised from Poll() on the caller's thread.
    /// </summary>
    public interface IGCloudVoice
    {
        /// <summary>Completion codes carried by the events.</summary>
        enum GCloudVoiceCompleteCode
        {
            GV_ON_JOINROOM_SUCC,
            GV_ON_JOINROOM_TIMEOUT,
            GV_ON_JOINROOM_SVR_ERR,
            GV_ON_JOINROOM_UNKNOWN,
            GV_ON_NET_ERR,
            GV_ON_QUITROOM_SUCC,
            GV_ON_MESSAGE_KEY_APPLIED_SUCC,
            GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT,
            GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR,
            GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN,
            GV_ON_UPLOAD_RECORD_DONE,
            GV_ON_UPLOAD_RECORD_ERROR,
            GV_ON_DOWNLOAD_RECORD_DONE,
            GV_ON_DOWNLOAD_RECORD_ERROR,
            GV_ON_STT_SUCC,
            GV_ON_STT_TIMEOUT,
            GV_ON_STT_APIERR,
            GV_ON_PLAYFILE_DONE,
            GV_ON_ROOM_OFFLINE,
        }

        delegate void JoinRoomCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID);
        delegate void QuitRoomCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID);
        /// <summary>members holds (memberID, status) pairs; count is the number of pairs.</summary>
        delegate void MemberVoiceHandler(int[] members, int count);
        delegate void ApplyMessageKeyCompleteHandler(GCloudVoiceCompleteCode code);
        delegate void UploadReccordFileCompleteHandler(GCloudVoiceCompleteCode code, string filePath, string fileID);
        delegate void DownloadRecordFileCompleteHandler(GCloudVoiceCompleteCode code, string filePath, string fileID);
        delegate void PlayRecordFilCompleteHandler(GCloudVoiceCompleteCode code, string filePath);
        delegate void SpeechToTextHandler(GCloudVoiceCompleteCode code, string fileID, string result);
        delegate void StatusUpdateHandler(GCloudVoiceCompleteCode status, string roomName, int memberID);

        event JoinRoomCompleteHandler OnJoinRoomComplete;
        event QuitRoomCompleteHandler OnQuitRoomComplete;
        event MemberVoiceHandler OnMemberVoice;
        event ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        event PlayRecordFilCompleteHandler OnPlayRecordFilComplete;
        event SpeechToTextHandler OnSpeechToText;
        event StatusUpdateHandler OnStatusUpdate;

        int SetAppInfo(string appID, string appKey, string openID);
        int SetServerInfo(string serverUrl);
        int Init();
        bool GetInitState();
        int SetMode(GCloudVoiceMode mode);
        int Poll();
        int Pause();
        int Resume();
        int JoinTeamRoom(string roomName, int memberID);
        int JoinTeamRoom(string roomName, string authBuffer, int memberID, int timeout);
        int JoinNationalRoom(string roomName, GCloudVoiceRole role, int memberID);
        int JoinNationalRoom(string roomName, string authBuffer, int memberID, GCloudVoiceRole role, int timeout);
        int QuitRoom(string roomName, int memberID);
        int OpenMic();
        int CloseMic();
        int OpenSpeaker();
        int CloseSpeaker();
        int ApplyMessageKey(int timeout);
        int ApplyMessageKey(string authBuffer, int memberID, int timeout);
        int SetMaxMessageLength(int length);
        int StartRecording(string filePath);
        int StopRecording();
        int UploadRecordedFile(string filePath, int timeout);
        int DownloadRecordedFile(string fileID, string filePath, int timeout);
        int PlayRecordedFile(string filePath);
        int StopPlayFile();
        int SpeechToText(string fileID, int serial, int timeout);
        int SpeechToText(string fileID, string text, int serial, int timeout, int foreignLanguage);
        int ForbidMemberVoice(int memberID, bool forbid);
        int EnableLog(bool enable);
        int GetMicLevel();
        int GetSpeakerLevel();
        int SetSpeakerVolume(int volume);
        int TestMic();
        int GetFileParam(string filePath, int[] durationMs, float[] fileSize);
        int invoke(uint msgType, uint commandID, uint callID, uint[] data);
    }
}
