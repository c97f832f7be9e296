using System;
using System.Collections.Specialized;
using System.Net;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Services
{
    /// <summary>
    /// Sign-in to the maker's web API: with the stored token, or with username, password and the
    /// answer to a captcha. A successful sign-in keeps the token and the username in
    /// ConfigurationHelper; later API calls send that token.
    /// </summary>
    public class LoginService
    {
        /// <summary>
        /// Key of the last captcha received, sent back with its answer.
        /// </summary>
        private string _CaptchaKey = string.Empty;

        /// <summary>
        /// Asks for a new captcha; returns the image bytes, or null when none was received.
        /// </summary>
        public byte[] RequestNewCaptcha()
        {
            try
            {
                byte[] image = WebAPIHelper.Call(WebAPIHelper.GetAPIUrl("captcha"), null, out WebHeaderCollection headers);
                _CaptchaKey = headers["X-Captcha-Key"] ?? string.Empty;
                return image.Length > 0 ? image : null;
            }
            catch (Exception ex)
            {
                FileLogHelper.WriteError("Error in LoginService.RequestNewCaptcha", ex);
                return null;
            }
        }

        public SyMenuLoginResultEnum TryLoginCred(string username, string password, string captcha)
        {
            NameValueCollection form = GetIdentityFields();
            form["username"] = username;
            form["password"] = password;
            form["captcha"] = captcha;
            form["captchaKey"] = _CaptchaKey;

            SyMenuLoginResultEnum result = Login("login", form, out string token);
            if (result == SyMenuLoginResultEnum.OK)
            {
                ConfigurationHelper.Username = username;
                ConfigurationHelper.UserToken = token;
            }
            return result;
        }

        /// <summary>
        /// Signs in with the stored token; a token the server refuses is forgotten.
        /// </summary>
        public SyMenuLoginResultEnum TryLoginToken()
        {
            NameValueCollection form = GetIdentityFields();
            form["username"] = ConfigurationHelper.Username;
            form["token"] = ConfigurationHelper.UserToken;

            SyMenuLoginResultEnum result = Login("loginToken", form, out _);
            if (result != SyMenuLoginResultEnum.OK && result != SyMenuLoginResultEnum.SyMenuOutdated && result != SyMenuLoginResultEnum.Unknown)
            {
                ConfigurationHelper.UserToken = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Tells the server the token is no longer used; errors are ignored.
        /// </summary>
        public void TryLogoutToken()
        {
            try
            {
                NameValueCollection form = GetIdentityFields();
                form["token"] = ConfigurationHelper.UserToken;
                WebAPIHelper.Call(WebAPIHelper.GetAPIUrl("logout"), form, out _);
            }
            catch (Exception ex)
            {
                FileLogHelper.WriteError("Error in LoginService.TryLogoutToken", ex);
            }
        }

        /// <summary>
        /// The fields every sign-in call carries: installation guid, SyMenu version and language.
        /// </summary>
        private static NameValueCollection GetIdentityFields()
        {
            return new NameValueCollection
            {
                ["guid"] = ConfigurationHelper.UserGuid.ToString(),
                ["version"] = ConfigurationHelper.AssemblyVersionShort,
                ["lang"] = ConfigurationHelper.CurrentLanguage?.Culture,
            };
        }

        /// <summary>
        /// A failed call, or a code the enum doesn't know, gives Unknown.
        /// </summary>
        private static SyMenuLoginResultEnum Login(string call, NameValueCollection form, out string token)
        {
            token = string.Empty;
            try
            {
                WebAPIHelper.LoginResult answer = WebAPIHelper.FromJson<WebAPIHelper.LoginResult>(WebAPIHelper.Call(WebAPIHelper.GetAPIUrl(call), form, out _));
                token = answer.token;
                return Enum.IsDefined(typeof(SyMenuLoginResultEnum), answer.result) ? (SyMenuLoginResultEnum)answer.result : SyMenuLoginResultEnum.Unknown;
            }
            catch (Exception ex)
            {
                FileLogHelper.WriteError("Error in LoginService." + call, ex);
                return SyMenuLoginResultEnum.Unknown;
            }
        }
    }
}
