/*
 * Carries the result of comparing the running version with the version published online, plus
 * whether that online check worked and its error text.
 */
namespace SyMenu.Libraries.Entities.Entities
{
    public class VersionChecker
    {
        public bool IsVersionUpdated { get; set; }
        public string AvailableVersionOnWeb { get; set; }
        public string RunningVersion { get; set; }
        public bool IsOnlineCheckSucceded { get; set; }
        public string ErrorInOnLineCheck { get; set; }

        public VersionChecker(bool isVersionUpdated, string availableVersionOnWeb, string runningVersion)
        {
            this.RunningVersion = runningVersion;
            this.IsVersionUpdated = isVersionUpdated;
            this.AvailableVersionOnWeb = availableVersionOnWeb;
            // Starts as failed; the caller must set it to true after a successful check.
            this.IsOnlineCheckSucceded = false;
        }

    }
}
