using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Credentials for a proxy. The password is held encrypted, as it is stored in the
    /// configuration file; Password gives it back in plain text.
    /// </summary>
    public class ProxySettings
    {
        public string Name { get; private set; }
        public string ProxyUrl { get; private set; }
        public string UserName { get; private set; }
        public string PasswordEncrypted { get; private set; }

        public string Password
        {
            get { return string.IsNullOrEmpty(PasswordEncrypted) ? string.Empty : EncryptionHelper.Decrypt(PasswordEncrypted); }
        }

        /// <param name="pswIsEncrypted">True when psw is already encrypted, as read from the configuration file.</param>
        public ProxySettings(string name, string url, string userName, string psw, bool pswIsEncrypted)
        {
            Name = name;
            ProxyUrl = url == null ? string.Empty : url;
            UserName = userName;
            PasswordEncrypted = pswIsEncrypted || string.IsNullOrEmpty(psw) ? psw : EncryptionHelper.Encrypt(psw);
        }
    }
}
