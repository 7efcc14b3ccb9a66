namespace FestApp
{
    /// <summary>
    /// Lets shared code control screen orientation on each platform.
    /// </summary>
    public interface IDeviceOrientationManager
    {
        /// <summary>
        /// Lock device orientation in portrait mode.
        /// </summary>
        /// <param name="allowUpsideDown">If it's set to false, portrait upsidedown orientation won't be set.</param>
        void LockInPortrait(bool allowUpsideDown = false);
        /// <summary>
        /// Sets a screen orientation by the device senzor.
        /// </summary>
        /// <param name="fullSensor">If it's set <see langword="true"/> the screen orientation will be in reverse positions.</param>
        void SetBySenzor(bool fullSensor = false);
        /// <summary>
        /// Sets a screen orientation by the user.
        /// </summary>
        /// <param name="fullUser">If it's set <see langword="true"/> the screen orientation will be in reverse positions.</param>
        void SetByUser(bool fullUser = false);
    }
}
