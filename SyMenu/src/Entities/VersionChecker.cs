/*
 * Carries the outcome of comparing the running version with one published online. The constructor
 * fills the three version fields, marks the online check as not yet succeeded and leaves the error
 * text null.
 */
using System;

namespace SyMenu.Entities
{
    public class VersionChecker
    {
        public bool IsVersionUpdated { set; get; }
        public String AvailableVersionOnWeb { set; get; }
        public String RunningVersion { set; get; }
        public bool IsOnlineCheckSucceded { set; get; }
        public String ErrorInOnLineCheck { set; get; }



        public VersionChecker(bool isVersionUpdated, String availableVersionOnWeb, String runningVersion)
        {
            this.RunningVersion = runningVersion;
            this.IsVersionUpdated = isVersionUpdated;
            this.AvailableVersionOnWeb = availableVersionOnWeb;
            this.IsOnlineCheckSucceded = false;
        }

    }
}
