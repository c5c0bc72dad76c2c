// Stand-in of GCloudVoice: the voice engine, holding its state in memory (no audio, no network) and completing calls from Poll().
using System;
using System.Collections.Generic;
using System.IO;

namespace gcloud_voice
{
    /// <summary>
    /// A voice engine that keeps what it is told (app and server info, mode, rooms, mic and speaker,
    /// recording, forbidden members, log flag, volume). Every call returns 0. Calls that a real
    /// service completes later queue their completion, and Poll() raises the queued events with a
    /// success code, on the thread that calls Poll.
    /// </summary>
    public class GCloudVoiceEngine : IGCloudVoice
    {

        /// <summary>A notice pushed by the voice server; this stand-in keeps its raw bytes.</summary>
        public class NoticeMessage
        {
            public byte[] data;
        }

        readonly Queue<Action> pending = new Queue<Action>();
        readonly HashSet<string> rooms = new HashSet<string>();
        readonly HashSet<int> forbidden = new HashSet<int>();
        readonly Dictionary<string, string> uploads = new Dictionary<string, string>();

        public event IGCloudVoice.JoinRoomCompleteHandler OnJoinRoomComplete;
        public event IGCloudVoice.QuitRoomCompleteHandler OnQuitRoomComplete;
#pragma warning disable CS0067 // no voices and no server here: these two are never raised
        public event IGCloudVoice.MemberVoiceHandler OnMemberVoice;
        public event IGCloudVoice.StatusUpdateHandler OnStatusUpdate;
#pragma warning restore CS0067
        public event IGCloudVoice.ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        public event IGCloudVoice.UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        public event IGCloudVoice.DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        public event IGCloudVoice.PlayRecordFilCompleteHandler OnPlayRecordFilComplete;
        public event IGCloudVoice.SpeechToTextHandler OnSpeechToText;

        string AppID { get; set; }
        string AppKey { get; set; }
        string OpenID { get; set; }
        string ServerUrl { get; set; }
        GCloudVoiceMode Mode { get; set; }
        bool Paused { get; set; }
        bool MicOpen { get; set; }
        bool SpeakerOpen { get; set; }
        bool MessageKeyApplied { get; set; }
        int MaxMessageLength { get; set; }
        bool Recording { get; set; }
        /// <summary>The file of the current or last recording.</summary>
        string RecordingPath { get; set; }
        /// <summary>The file being played; null when nothing plays.</summary>
        string PlayingPath { get; set; }
        bool LogEnabled { get; set; }
        int SpeakerVolume { get; set; } = 100;

        bool inited;
        int uploadCount;


        public int SetAppInfo(string appID, string appKey, string openID)
        {
            AppID = appID;
            AppKey = appKey;
            OpenID = openID;
            return Ok("SetAppInfo " + appID + " " + openID);
        }

        public int SetServerInfo(string serverUrl) { ServerUrl = serverUrl; return Ok("SetServerInfo " + serverUrl); }

        public int Init() { inited = true; return Ok("Init"); }

        public bool GetInitState() { return inited; }

        public int SetMode(GCloudVoiceMode mode) { Mode = mode; return Ok("SetMode " + mode); }

        /// <summary>Raises the completions queued so far (not those queued by the handlers it runs); nothing while paused.</summary>
        public int Poll()
        {
            if (Paused)
            {
                return 0;
            }
            for (int n = pending.Count; n > 0; n--)
            {
                pending.Dequeue()();
            }
            return 0;
        }

        public int Pause() { Paused = true; return Ok("Pause"); }

        public int Resume() { Paused = false; return Ok("Resume"); }

        public int JoinTeamRoom(string roomName, int memberID) { return Join(roomName, memberID, "JoinTeamRoom"); }

        /// <summary>
        /// authBuffer and timeout are ignored in this stub and the join always succeeds at the next
        /// Poll; the real engine authenticates with authBuffer and can fail or time out.
        /// </summary>
        public int JoinTeamRoom(string roomName, string authBuffer, int memberID, int timeout) { return Join(roomName, memberID, "JoinTeamRoom"); }

        public int JoinNationalRoom(string roomName, GCloudVoiceRole role, int memberID) { return Join(roomName, memberID, "JoinNationalRoom " + role); }

        public int JoinNationalRoom(string roomName, string authBuffer, int memberID, GCloudVoiceRole role, int timeout) { return Join(roomName, memberID, "JoinNationalRoom " + role); }

        public int QuitRoom(string roomName, int memberID)
        {
            pending.Enqueue(() =>
            {
                rooms.Remove(roomName);
                OnQuitRoomComplete?.Invoke(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC, roomName, memberID);
            });
            return Ok("QuitRoom " + roomName + " " + memberID);
        }

        public int OpenMic() { MicOpen = true; return Ok("OpenMic"); }

        public int CloseMic() { MicOpen = false; return Ok("CloseMic"); }

        public int OpenSpeaker() { SpeakerOpen = true; return Ok("OpenSpeaker"); }

        public int CloseSpeaker() { SpeakerOpen = false; return Ok("CloseSpeaker"); }

        public int ApplyMessageKey(int timeout) { return ApplyKey(); }

        public int ApplyMessageKey(string authBuffer, int memberID, int timeout) { return ApplyKey(); }

        public int SetMaxMessageLength(int length) { MaxMessageLength = length; return Ok("SetMaxMessageLength " + length); }

        public int StartRecording(string filePath)
        {
            Recording = true;
            RecordingPath = filePath;
            return Ok("StartRecording " + filePath);
        }

        public int StopRecording() { Recording = false; return Ok("StopRecording"); }

        /// <summary>Completes with a new file id, by which DownloadRecordedFile and SpeechToText know the file.</summary>
        public int UploadRecordedFile(string filePath, int timeout)
        {
            // The id is built here from a counter; the real engine receives it from the voice
            // server.
            string fileID = "voice-" + (++uploadCount);
            uploads[fileID] = filePath;
            pending.Enqueue(() => OnUploadReccordFileComplete?.Invoke(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE, filePath, fileID));
            return Ok("UploadRecordedFile " + filePath);
        }

        public int DownloadRecordedFile(string fileID, string filePath, int timeout)
        {
            // No file is written to filePath in this stub; the real engine downloads the recording
            // there before completing.
            pending.Enqueue(() => OnDownloadRecordFileComplete?.Invoke(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE, filePath, fileID));
            return Ok("DownloadRecordedFile " + fileID + " " + filePath);
        }

        /// <summary>Completes in Poll unless StopPlayFile (or another play) came first.</summary>
        public int PlayRecordedFile(string filePath)
        {
            PlayingPath = filePath;
            pending.Enqueue(() =>
            {
                if (PlayingPath == filePath)
                {
                    PlayingPath = null;
                    OnPlayRecordFilComplete?.Invoke(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE, filePath);
                }
            });
            return Ok("PlayRecordedFile " + filePath);
        }

        public int StopPlayFile() { PlayingPath = null; return Ok("StopPlayFile"); }

        /// <summary>Completes with an empty text: there is no speech to recognise here.</summary>
        public int SpeechToText(string fileID, int serial, int timeout)
        {
            pending.Enqueue(() => OnSpeechToText?.Invoke(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_SUCC, fileID, string.Empty));
            return Ok("SpeechToText " + fileID);
        }

        public int SpeechToText(string fileID, string text, int serial, int timeout, int foreignLanguage) { return SpeechToText(fileID, serial, timeout); }

        public int ForbidMemberVoice(int memberID, bool forbid)
        {
            if (forbid)
            {
                forbidden.Add(memberID);
            }
            else
            {
                forbidden.Remove(memberID);
            }
            return Ok("ForbidMemberVoice " + memberID + " " + forbid);
        }

        public int EnableLog(bool enable) { LogEnabled = enable; return Ok("EnableLog " + enable); }

        /// <summary>
        /// Always 0 in this stub; the real engine returns the microphone's current level.
        /// </summary>
        public int GetMicLevel() { return 0; }

        /// <summary>
        /// Always 0 in this stub; the real engine returns the speaker's current level.
        /// </summary>
        public int GetSpeakerLevel() { return 0; }

        public int SetSpeakerVolume(int volume) { SpeakerVolume = volume; return Ok("SetSpeakerVolume " + volume); }

        public int TestMic() { return Ok("TestMic"); }

        /// <summary>Fills durationMs[0] with 0 (no audio) and fileSize[0] with the file's size in bytes (0 when absent).</summary>
        public int GetFileParam(string filePath, int[] durationMs, float[] fileSize)
        {
            if (durationMs != null && durationMs.Length > 0)
            {
                durationMs[0] = 0;
            }
            if (fileSize != null && fileSize.Length > 0)
            {
                fileSize[0] = !string.IsNullOrEmpty(filePath) && File.Exists(filePath) ? new FileInfo(filePath).Length : 0;
            }
            return Ok("GetFileParam " + filePath);
        }

        public int invoke(uint msgType, uint commandID, uint callID, uint[] data) { return Ok("invoke " + msgType + " " + commandID + " " + callID); }

        /// <summary>Wraps the first length bytes of buffer.</summary>
        public NoticeMessage NoticeMessage_ParseFrom(byte[] buffer, int length)
        {
            int n = buffer == null ? 0 : Math.Max(0, Math.Min(length, buffer.Length));
            var message = new NoticeMessage { data = new byte[n] };
            if (n > 0)
            {
                Array.Copy(buffer, message.data, n);
            }
            return message;
        }

        int Join(string roomName, int memberID, string what)
        {
            pending.Enqueue(() =>
            {
                rooms.Add(roomName);
                OnJoinRoomComplete?.Invoke(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC, roomName, memberID);
            });
            return Ok(what + " " + roomName + " " + memberID);
        }

        int ApplyKey()
        {
            pending.Enqueue(() =>
            {
                MessageKeyApplied = true;
                OnApplyMessageKeyComplete?.Invoke(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC);
            });
            return Ok("ApplyMessageKey");
        }

        int Ok(string call)
        {
            if (LogEnabled)
            {
                UnityEngine.Debug.Log("GCloudVoice: " + call);
            }
            return 0;
        }
    }
}
