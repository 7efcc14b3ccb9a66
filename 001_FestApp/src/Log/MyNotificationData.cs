namespace FestApp.Log
{
    /// <summary>
    /// One push message of the history.
    /// </summary>
    public class MyNotificationData
    {
        public string Title { get; set; }

        public string Message { get; set; }
    }
}
