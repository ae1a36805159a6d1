/*
 * Carries notification text for the user; the private constructor leaves Failure as the only way
 * to make one.
 */
using System;

namespace UI.Core.Communication.Events.Notification
{
    /// <summary>
    /// Notification for the user.
    /// </summary>
    public class MessageNotificationEventArgs : EventArgs
    {
        private MessageNotificationEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; }

        public static MessageNotificationEventArgs Failure(string text) => new MessageNotificationEventArgs(text);
    }
}
