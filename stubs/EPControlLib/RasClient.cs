// Stand-in for the maker's dial-up library EPControlLib (RasClient), which cannot be had.
// There is no modem here: Dial() only records a connection. Written for this project from the
// calls in 021_Home (MainFrameForm, MainHandleManager, RegInfoForm, UnRegInfoForm, ChangePSW,
// UpdateInfoForm) and 011_CUSGTHDV2016 (UserRegEx, UserRegForm); only the members they use.
using System;
using System.ComponentModel;

namespace EPControlLib
{
    /// <summary>Result of Dial(). The callers spell success four ways; all are the same value.</summary>
    public enum RasError
    {
        Success = 0,
        None = Success,
        ERROR_SUCCESS = Success,
        NO_ERROR = Success,
        /// <summary>Dial() was called with no phone number set.</summary>
        ERROR_NO_PHONE_NUMBER = 1,
    }

    /// <summary>How to dial; kept only as a setting, the stand-in dials the same way for all.</summary>
    public enum RasDialMode
    {
        non = 0,
        NoPrompt,
        NoUser,
        AllUsers,
        WaitForDialTone,
        RAS_MODEM,
        NEW_DialMode,
    }

    /// <summary>A dial-up connection. Dial() with a phone number connects; HangUp() disconnects.</summary>
    public class RasClient : Component
    {
        public RasClient()
        {
            PhoneNumber = UserName = Password = Domain = EntryName = CallBackNumber = "";
            HangUpOnDestroy = true;
        }

        public string PhoneNumber { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string EntryName { get; set; }
        public string CallBackNumber { get; set; }
        public RasDialMode DialMode { get; set; }
        public bool AcceptPausedStates { get; set; }
        public bool HangUpOnDestroy { get; set; }
        public bool IgnoreModemSpeaker { get; set; }
        public bool IgnoreSoftwareCompression { get; set; }
        public bool SetModemSpeaker { get; set; }
        public bool SetSoftwareCompression { get; set; }
        public bool UsePrefixSuffix { get; set; }

        /// <summary>True between a successful Dial() and HangUp().</summary>
        public bool Connected { get; private set; }

        /// <summary>Connects when a phone number is set; dialling while connected keeps the connection.</summary>
        public RasError Dial()
        {
            if (Connected) return RasError.Success;
            if (string.IsNullOrEmpty(PhoneNumber) || PhoneNumber.Trim().Length == 0)
                return RasError.ERROR_NO_PHONE_NUMBER;
            Connected = true;
            return RasError.Success;
        }

        /// <summary>Ends the connection (nothing to do when there is none).</summary>
        public void HangUp()
        {
            Connected = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (HangUpOnDestroy && Connected) HangUp();
            base.Dispose(disposing);
        }
    }
}
