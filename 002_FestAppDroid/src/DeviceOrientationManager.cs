/*
 * Applies orientation choices to the current Forms activity by mapping each one onto an Android
 * ScreenOrientation value. Each public method uses its flag to pick between two values and hands
 * the result to one shared setter. That setter reports any failure through the logger instead of
 * throwing.
 */
using Android.App;
using Android.Content.PM;
using Java.Lang;

namespace FestApp.Droid
{
    class DeviceOrientationManager : IDeviceOrientationManager
    {
        public void LockInPortrait(bool allowUpsideDown = false)
        {
            ScreenOrientation orientation = (allowUpsideDown) ? ScreenOrientation.SensorPortrait : ScreenOrientation.Portrait;

            SetOrientation(orientation);
        }

        public void SetBySenzor(bool fullSensor = false)
        {
            ScreenOrientation orientation = (fullSensor) ? ScreenOrientation.FullSensor : ScreenOrientation.Sensor;

            SetOrientation(orientation);
        }

        public void SetByUser(bool fullUser)
        {
            ScreenOrientation orientation = (fullUser) ? ScreenOrientation.FullUser : ScreenOrientation.User;

            SetOrientation(orientation);
        }

        private void SetOrientation(ScreenOrientation orientation)
        {
            try
            {
                // If the Forms context is not an Activity, activity is null, and the assignment
                // below throws into the catch.
                var activity = Xamarin.Forms.Forms.Context as Activity;

                activity.RequestedOrientation = orientation;
            }
            catch (System.Exception e)
            {
                Factory.Logger().ReportException(e);
            }
        }
    }
}
