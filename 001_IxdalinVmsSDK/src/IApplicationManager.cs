namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// The ApplicationManager provides methods to use the SDK with the desktop client instances. It can be used for badge reader scripts to
    /// switch from live mode to playback mode or to display messages on the active monitor.
    /// </summary>
    public interface IApplicationManager
    {
        /// <summary>
        /// Returns the user group of the logged in user.
        /// </summary>
        /// <returns>The user group.</returns>
        string GetUserGroup();

        /// <summary>
        /// Returns the name of the logged in user.
        /// </summary>
        /// <returns>The name of the user.</returns>
        string GetUserName();

        /// <summary>
        /// Fires a user event to the logbook.
        /// </summary>
        /// <param name="nr">The user event number.</param>
        void FireUserEvent(int nr);

        /// <summary>
        /// Checks if the mode is in playback or not.
        /// </summary>
        /// <returns>True if the mode is in playback mode.</returns>
        bool IsInPlaybackMode();

        /// <summary>
        /// Checks if the mode is in live or not.
        /// </summary>
        /// <returns>True if the mode is in live mode.</returns>
        bool IsInLiveMode();

        /// <summary>
        /// Switches to playback mode.
        /// </summary>
        void SwitchToPlayback();

        /// <summary>
        /// Switches to live mode.
        /// </summary>
        void SwitchToLive();

        /// <summary>
        /// Displays the message on the active monitor.
        /// </summary>
        /// <param name="message">The message that was displayed.</param>
        void ShowMessage(string message);

        /// <summary>
        /// Speaks the text on the speaker.
        /// </summary>
        /// <param name="text">The text that was spoken.</param>
        void Speak(string text);
    }
}
