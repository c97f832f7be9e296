/*
 * Pairs one step of the install process with a text message; a new instance starts undefined with
 * an empty message.
 */
namespace SyMenu.Plugin.PAF.Entities
{
    public class InstallationStatus
    {
        #region --- Accessors ---
        public InstallationStatusEnum Status { get; set; }

        public string Message { get; set; }
        #endregion --- Accessors ---

        public InstallationStatus()
        {
            this.Status = InstallationStatusEnum.undefined;
            this.Message = string.Empty;
        }
    }
}
