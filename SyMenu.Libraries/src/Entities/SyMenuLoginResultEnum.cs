/*
 * Login outcomes are numbered in steps of ten, with 999 for undefined. The capitalised names are
 * aliases, so OK equals success (0) and Unknown equals undefined (999).
 */
namespace SyMenu.Libraries.Entities
{
    public enum SyMenuLoginResultEnum
    {
        success = 0,
        captchaError = 10,
        usernamePasswordError = 20,
        userDisabled = 30,
        userStillNotActivated = 40,
        maximumAttempt = 50,
        applicationOutdated = 60,
        undefined = 999,
        OK = success,
        WrongCaptcha = captchaError,
        WrongLoginPassword = usernamePasswordError,
        UserDisabled = userDisabled,
        UserMaybeDisabled = userStillNotActivated,
        UserMaxAttempts = maximumAttempt,
        SyMenuOutdated = applicationOutdated,
        Unknown = undefined,
    }
}
