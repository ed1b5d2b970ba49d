namespace Belvera
{
    /// <summary>
    /// Values that the app reads in more than one place.
    /// </summary>
    public class constants
    {
        // The Firebase App Instance ID, set in RacingAppComponent.OnCreate.
        public static string fbid;
    }
}
