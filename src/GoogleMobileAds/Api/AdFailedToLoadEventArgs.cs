namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Arguments passed in an on ad failed to load event.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }
    }
}
