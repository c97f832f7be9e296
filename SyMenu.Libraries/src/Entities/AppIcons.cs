using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.IconService;
using SyMenu.Libraries.Services;


namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Hands out the menu's icons and keeps one shared instance of each. Built-in icons are cached
    /// under their resource name without ".ico", lowercased and trimmed. Icons read from files are
    /// cached under the lowercased file name.
    /// </summary>
    public class AppIcons
    {
        #region variables

        /// <summary>
        /// key = nome del file ico, value = icona specifica
        /// </summary>
        private Dictionary<string, SyIcon> _CachingIcons;
        /// <summary>
        /// lista delle icon di default presenti
        /// </summary>
        private List<SyIcon> _CachingDefaultIcons;

        /// <summary>
        /// percorso di sistema dove verranno messe le icone di sistema
        /// </summary>
        private string _CustomIconsFolder;

        /// <summary>
        /// Colore di sfondo delle icone overlayed relative ai driver
        /// </summary>
        private Color? _OverlayBackgroundColor;
        /// <summary>
        /// cache locale dell'icona di default
        /// </summary>
        private Bitmap _DefaultBitmap;
        /// <summary>
        /// cache locale dell'icona di default
        /// </summary>
        private Icon _DefaultIcon;

        #endregion variables

        #region properties

        /// <summary>
        /// Worked out once and kept until ResetOverlayedIconsCaching clears it. If the setting
        /// can't be read or parsed, or parses to Color.Transparent, blue is used.
        /// </summary>
        private Color OverlayBackgroundColor
        {
            get {
                // Only the first read does the work. Later reads return the stored color, so a
                // random choice stays fixed until the next reset.
                if (!_OverlayBackgroundColor.HasValue)
                {
                    try
                    {
                        string bgColor = string.Empty;
                        if (ConfigurationHelper.IsTaskIconOverlayRandomColor)
                        {
                            // The list may use commas, spaces or semicolons, e.g. "#FF0000,
                            // #00FF00;#0000FF" gives three entries. If it has no entries,
                            // rnd.Next(0, 0) returns 0 and indexing throws. The catch below turns
                            // that into blue.
                            string[] rndColors = ConfigurationHelper.TaskIconOverlayBackColorList.Split(new char[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            Random rnd = new Random();
                            bgColor = rndColors[rnd.Next(0, rndColors.Length)];
                        }
                        else
                        {
                            bgColor =ConfigurationHelper.TaskIconOverlayMainBackColor;
                        }
                        // Color.Transparent is the value for a string that can't be parsed. It is
                        // not stored, so the finally block replaces it with blue.
                        Color c = ColorsHelper.GetColorFromHtml(bgColor, Color.Transparent);
                        if (c != Color.Transparent)
                        {
                            _OverlayBackgroundColor = c;
                        }
                    }
                    catch { }
                    finally
                    {
                        // This runs on both the success and the exception path. It ensures .Value
                        // below never throws.
                        if (!_OverlayBackgroundColor.HasValue)
                            _OverlayBackgroundColor = Color.Blue;
                    }
                }
                return _OverlayBackgroundColor.Value;
            }
        }



        /// <summary>
        /// Lazily created list of wrapped fallback icons. GetDefaultSyIcon searches it by Icon
        /// reference, so each fallback Icon gets only one SyIcon.
        /// </summary>
        private List<SyIcon> CachingDefaultIcons
        {
            get
            {
                if (this._CachingDefaultIcons == null)
                    this._CachingDefaultIcons = new List<SyIcon>(10);
                return this._CachingDefaultIcons;
            }
        }

        #endregion properties



        #region .ctor

        /// <summary>
        /// folderIcon is the target folder for ExtractIconFromFile. When it is null the field stays
        /// unset.
        /// </summary>
        public AppIcons(string folderIcon)
        {
            _CachingIcons = new Dictionary<string, SyIcon>(150);
            if (folderIcon != null)
            {
                this._CustomIconsFolder = folderIcon;
            }
            // GetProperties returns only public properties, so this calls every named icon getter
            // once. All embedded icons are loaded into the cache at construction, including the
            // drive overlays. A missing resource therefore makes the constructor throw.
            // ConfigurationHelper must already be usable here, because several getters read it.
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                pi.GetValue(this, null);
            }
        }
        #endregion .ctor



        #region named icons

        /// <summary>
        /// restituisce l'icona per gli elementi spacer
        /// </summary>
        public Icon Spacer { get { return this.getIconFromResource("spacer.ico"); } }

        /// <summary>
        /// restituisce l'icona per un errore generico
        /// </summary>
        public Icon Error { get { return this.getIconFromResource("error.ico"); } }

        /// <summary>
        /// restituisce l'icona per gli elementi ArrowUp
        /// </summary>
        public Icon ArrowUp { get { return this.getIconFromResource("arrowUp.ico"); } }
        /// <summary>
        /// restituisce l'icona per gli elementi ArrowDown
        /// </summary>
        public Icon ArrowDown { get { return this.getIconFromResource("arrowDown.ico"); } }
        /// <summary>
        /// restituisce l'icona per gli elementi di zoomIn
        /// </summary>
        public Icon ZoomPlus { get { return this.getIconFromResource("zoomPlus.ico"); } }
        /// <summary>
        /// restituisce l'icona per gli elementi di zoomOut
        /// </summary>
        public Icon ZoomMinus { get { return this.getIconFromResource("zoomMinus.ico"); } }

        /// <summary>
        /// restituisce l'icona per gli elementi di tipo label
        /// </summary>
        public Icon Label { get { return this.getIconFromResource("label.ico"); } }
        /// <summary>
        /// restituisce l'icona per gli elementi di tipo separatore
        /// </summary>
        public Icon Separator { get { return this.getIconFromResource("separator.ico"); } }
        /// <summary>
        /// restituisce l'icona per gli elementi di tipo questionario
        /// </summary>
        public Icon QuestionIcon { get { return this.getIconFromResource("question.ico"); } }
        /// <summary>
        /// restituisce l'icona per gli elementi di tipo configurazione
        /// </summary>
        public Icon Configuration { get { return this.getIconFromResource("configuration.ico"); } }
        /// <summary>
        /// restituisce l'icona di default per i drive (se non specificata)
        /// </summary>
        public Icon Drive { get { return this.getIconFromResource("drive.ico"); } }
        /// <summary>
        /// restituisce l'icona dei drive non trovati
        /// </summary>
        [Icon("driveOff", "")]
        public Icon DriveOff
        {
            // A user icon configured under this name takes precedence over the embedded one. The
            // embedded icon is still loaded and cached first, because it is passed as the fallback
            // argument.
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("driveOff.ico", getIconFromResource("driveOff.ico"))
                    ;
            }
        }

        /// <summary>
        /// This variant carries the drive letter drawn over it. It falls back to the plain embedded
        /// icon if drawing fails.
        /// </summary>
        public Icon DriveOffOverlay
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("driveOff.ico", getIconFromResourceOverlayed("driveOff.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona del drive che è attivo ma non collegato a rete
        /// </summary>
        [Icon("driveOnGreen", "")]
        public Icon DriveOnGreen
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("driveOnGreen.ico", getIconFromResource("driveOnGreen.ico"))
                    ;
            }
        }
        /// <summary>
        /// restituisce l'icona del drive che è attivo ma non collegato a rete
        /// </summary>
        public Icon DriveOnGreenOverlay
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("driveOnGreen.ico", this.getIconFromResourceOverlayed("driveOnGreen.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona del drive che è attivo e collegato a rete
        /// </summary>
        [Icon("driveOnRed", "")]
        public Icon DriveOnRed
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("driveOnRed.ico", getIconFromResource("driveOnRed.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona del drive che è attivo e collegato a rete
        /// </summary>
        public Icon DriveOnRedOverlay
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("driveOnRed.ico", this.getIconFromResourceOverlayed("driveOnRed.ico"))
                    ;
            }
        }
        /// <summary>
        /// restituisce l'icona per i riferimenti a file apparsi di recente
        /// </summary>
        [Icon("recent", "")]
        public Icon Recent
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("recent.ico", getIconFromResource("recent.ico"))
                    ;
            }
        }
        /// <summary>
        /// restituisce l'icona per il sottomenu delle opzioni
        /// </summary>
        [Icon("options", "")]
        public Icon Options
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("options.ico", getIconFromResource("options.ico"))
                    ;
            }
        }
        /// <summary>
        /// restituisce l'icona per il submenu dei tools
        /// </summary>
        [Icon("tools", "")]
        public Icon Tools
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("tools.ico", getIconFromResource("tools.ico"))
                    ;
            }
        }
        /// <summary>
        /// restituisce l'icona per il file di partenza
        /// </summary>
        [Icon("start", "")]
        public Icon Start
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("start.ico", getIconFromResource("start.ico"))
                    ;
            }
        }
        /// <summary>
        /// restituisce l'icona per il monitoring attivo
        /// </summary>
        public Icon MonitoringOn { get { return this.getIconFromResource("monitoringOn.ico"); } }
        /// <summary>
        /// restituisce l'icona per il monitoring non attivo
        /// </summary>
        public Icon MonitoringOff { get { return this.getIconFromResource("monitoringOff.ico"); } }
        /// <summary>
        /// restituisce l'icona per il file di avvio del disco in autoexec
        /// </summary>
        public Icon Autoexec { get { return this.getIconFromResource("autoexec.ico"); } }
        /// <summary>
        /// restituisce l'icona per il submenu di uscita
        /// </summary>
        [Icon("exit", "")]
        public Icon Exit
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("exit.ico", getIconFromResource("exit.ico"))
                    ;
            }
        }
        /// <summary>
        /// restituisce l'icona per il submenu per il ricaricamento del drive
        /// </summary>
        public Icon Reload { get { return this.getIconFromResource("reload.ico"); } }
        /// <summary>
        /// restituisce l'icona per la funzionalità extMan
        /// </summary>
        public Icon ExtMan { get { return this.getIconFromResource("extMan.ico"); } }
        /// <summary>
        /// restituisce l'icona di default
        /// </summary>
        public Icon Default
        {
            // Kept in its own field as well as the cache, so ResetCaching does not replace this
            // instance.
            get
            {
                if (_DefaultIcon == null)
                    _DefaultIcon = getIconFromResource("default.ico");
                return _DefaultIcon;
            }
        }

        /// <summary>
        /// restituisce l'icona di default
        /// </summary>
        public Bitmap DefaultBitmap
        {
            // The bitmap is made from Default once and reused. ResetCaching does not clear it
            // either.
            get
            {
                if (_DefaultBitmap == null)
                {
                    _DefaultBitmap = ImageObjectHelper.ToBitmapSafe(this.Default);
                }
                return _DefaultBitmap;
            }
        }
        
        /// <summary>
        /// restituisce l'icona per i menu delle cartelle (sfondo trasparente)
        /// </summary>
        public Icon ClosedFolderMenu { get { return this.getIconFromResource("closedFolderMenu.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu delle cartelle (sfondo trasparente)
        /// </summary>
        public Icon OpenFolderMenu { get { return this.getIconFromResource("openFolderMenu.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu delle cartelle aperte (con freccia nera)
        /// </summary>
        public Icon OpenFolderMenuBlack { get { return this.getIconFromResource("openFolderMenu.black.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu delle cartelle aperte (con freccia blu)
        /// </summary>
        public Icon OpenFolderMenuBlue { get { return this.getIconFromResource("openFolderMenu.blue.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu delle cartelle aperte (con freccia grigia)
        /// </summary>
        public Icon OpenFolderMenuGray { get { return this.getIconFromResource("openFolderMenu.gray.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu delle cartelle aperte (con freccia verde)
        /// </summary>
        public Icon OpenFolderMenuGreen { get { return this.getIconFromResource("openFolderMenu.green.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu delle cartelle aperte (con freccia rossa)
        /// </summary>
        public Icon OpenFolderMenuRed { get { return this.getIconFromResource("openFolderMenu.red.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu delle cartelle aperte (con freccia amaranto)
        /// </summary>
        public Icon OpenFolderMenuPurple { get { return this.getIconFromResource("openFolderMenu.purple.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu delle cartelle aperte (con freccia bianca)
        /// </summary>
        public Icon OpenFolderMenuWhite { get { return this.getIconFromResource("openFolderMenu.white.ico"); } }
        /// <summary>
        /// restituisce l'icona per i menu aperti e importati delle cartelle aperte
        /// </summary>
        public Icon OpenFolderMenuImport { get { return this.getIconFromResource("openFolderMenu.import.ico"); } }


        /// <summary>
        /// restituisce l'icona per i menu di tipo Directory
        /// </summary>
        public Icon Directory { get { return this.getIconFromResource("folder.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu di tipo Program
        /// </summary>
        public Icon Program { get { return this.getIconFromResource("program.ico"); } }
        /// <summary>
        /// restituisce l'icona per i menu di tipo Program ridotte
        /// </summary>
        public Icon ProgramLittle { get { return this.getIconFromResource("programLittle.ico"); } }
        /// <summary>
        /// restituisce l'icona per i menu di tipo Programs
        /// </summary>
        public Icon Programs { get { return this.getIconFromResource("programs.ico"); } }

        /// <summary>
        /// restituisce l'icona per i menu di riga di comando
        /// </summary>
        public Icon Command { get { return this.getIconFromResource("cmd.ico"); } }
        /// <summary>
        /// restituisce l'icona per i menu di proprietà di sistema
        /// </summary>
        public Icon ControlPanel { get { return this.getIconFromResource("controlPanel.ico"); } }
        /// <summary>
        /// restituisce l'icona per i menu dei siti web
        /// </summary>
        [Icon("url", "url,htm,html")]
        public Icon Url
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("url.ico", getIconFromResource("url.ico"))
                    ;
            }
        }
        /// <summary>
        /// restituisce l'icona per i siti web se prevista la visita senza doverne estrarre le icone
        /// </summary>
        public Icon VisitUrl { get { return this.getIconFromResource("visitUrl.ico"); } }
        /// <summary>
        /// restituisce l'icona per i menu da rimuovere/spostare al cestino
        /// </summary>
        public Icon Remove { get { return this.getIconFromResource("remove.ico"); } }
        /// <summary>
        /// restituisce l'icona per l'aiuto
        /// </summary>
        [Icon("help", "hlp")]
        public Icon Help { get { return this.getIconFromResource("help.ico"); } }
        /// <summary>
        /// restituisce l'icona di tipo hashtag
        /// </summary>
        public Icon Hashtag { get { return this.getIconFromResource("hashtag.ico"); } }
        /// <summary>
        /// restituisce l'icona di tipo hashtag disabilitato
        /// </summary>
        public Icon HashtagDisabled { get { return this.getIconFromResource("hashtagDisabled.ico"); } }
        /// <summary>
        /// restituisce l'icona del check update
        /// </summary>
        public Icon CheckUpdate { get { return this.getIconFromResource("checkUpdate.ico"); } }
        /// <summary>
        /// restituisce l'icona del proxy
        /// </summary>
        public Icon Proxy { get { return this.getIconFromResource("proxy.ico"); } }

        /// <summary>
        /// restituisce l'icona per le note non visibili alla voce menu
        /// </summary>
        public Icon Note { get { return this.getIconFromResource("note.ico"); } }
        /// <summary>
        /// restituisce l'icona stealth
        /// </summary>
        public Icon Stealth { get { return this.getIconFromResource("stealth.ico"); } }
        /// <summary>
        /// restituisce l'icona di tipo di dipendenza per uno
        /// o più pacchetti/exe/ini
        /// </summary>
        public Icon Dependency { get { return this.getIconFromResource("dependency.ico"); } }
        /// <summary>
        /// restituisce l'icona per gli elementi di download/download da tag
        /// </summary>
        public Icon Download { get { return this.getIconFromResource("download.ico"); } }
        /// <summary>
        /// restituisce l'icona new
        /// </summary>
        public Icon New { get { return this.getIconFromResource("new.ico"); } }
        /// <summary>
        /// restituisce l'icona updated
        /// </summary>
        public Icon Updated { get { return this.getIconFromResource("updated.ico"); } }
        /// <summary>
        /// restituisce l'icona updated delegata all'aggiornamento
        /// </summary>
        public Icon UpdatedAuto { get { return this.getIconFromResource("updatedAuto.ico"); } }

        /// <summary>
        /// restituisce l'icona information
        /// </summary>
        public Icon Information { get { return this.getIconFromResource("information.ico"); } }
        /// <summary>
        /// restituisce l'icona installer
        /// </summary>
        public Icon Installer { get { return this.getIconFromResource("installer.ico"); } }

        /// <summary>
        /// restituisce l'icona archive
        /// </summary>
        [Icon("archive", "7z,arj,gz,gzip,lzh,rar,tar,tgz,zip")]
        public Icon Archive
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("archive.ico", getIconFromResource("archive.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona image
        /// </summary>
        [Icon("image", "jpg,jpeg,gif,tiff,tif,bmp,png")]
        public Icon Image
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("image.ico", getIconFromResource("image.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona text
        /// </summary>
        [Icon("text", "txt,nfo,ini")]
        public Icon Text
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("text.ico", getIconFromResource("text.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona copy
        /// </summary>
        public Icon Copy
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("copy.ico", getIconFromResource("copy.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona hide
        /// </summary>
        public Icon Hide
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("copy.ico", getIconFromResource("hide.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona emphasize
        /// </summary>
        public Icon Emphasize
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("copy.ico", getIconFromResource("emphasize.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona Chm
        /// </summary>
        [Icon("chm", "chm")]
        public Icon Chm
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("chm.ico", getIconFromResource("chm.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona msWord
        /// </summary>
        [Icon("msword", "doc,docx,docm,dot,dotx,dotm,rtf")]
        public Icon MsWord
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("msword.ico", getIconFromResource("msword.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona msExcel
        /// </summary>
        [Icon("msexcel", "xls,xlsx,xlsm,xltx,xltm,xlsb,xlam,xll")]
        public Icon MsExcel
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("msexcel.ico", getIconFromResource("msexcel.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona msPowerpoint
        /// </summary>
        [Icon("mspowerpoint", "ppt,pptx,pptm,potx,potm,ppam,ppsx,ppsm")]
        public Icon MsPowerpoint
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("mspowerpoint.ico", getIconFromResource("mspowerpoint.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona pdf
        /// </summary>
        [Icon("pdf", "pdf")]
        public Icon Pdf
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("pdf.ico", getIconFromResource("pdf.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona music
        /// </summary>
        [Icon("music", "wav,mp3,mid")]
        public Icon Music
        {
            get
            {
                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("music.ico", getIconFromResource("music.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona multi-opzioni
        /// </summary>
        public Icon Multi { get { return this.getIconFromResource("multi.ico"); } }

        /// <summary>
        /// restituisce l'icona runAs
        /// </summary>
        public Icon RunAs { get { return this.getIconFromResource("runAs.ico"); } }

        /// <summary>
        /// restituisce l'icona run
        /// </summary>
        public Icon Run { get { return this.getIconFromResource("run.ico"); } }

        /// <summary>
        /// restituisce l'icona prorierties
        /// </summary>
        public Icon Properties { get { return this.getIconFromResource("properties.ico"); } }

        /// <summary>
        /// restituisce l'icona uplevel
        /// </summary>
        public Icon UpLevel { get { return this.getIconFromResource("upLevel.ico"); } }
        /// <summary>
        /// restituisce l'icona orderAZ
        /// </summary>
        public Icon OrderAZ { get { return this.getIconFromResource("orderAZ.ico"); } }
        /// <summary>
        /// restituisce l'icona orderZA
        /// </summary>
        public Icon OrderZA { get { return this.getIconFromResource("orderZA.ico"); } }

        /// <summary>
        /// restituisce l'icona expandAll
        /// </summary>
        public Icon ExpandAll { get { return this.getIconFromResource("expandAll.ico"); } }
        /// <summary>
        /// restituisce l'icona compressAll
        /// </summary>
        public Icon CompressAll { get { return this.getIconFromResource("compressAll.ico"); } }

        /// <summary>
        /// restituisce l'icona import
        /// </summary>
        public Icon Import { get { return this.getIconFromResource("import.ico"); } }

        /// <summary>
        /// restituisce l'icona unlinked
        /// </summary>
        public Icon Unlinked { get { return this.getIconFromResource("unlinked.ico"); } }

        /// <summary>
        /// restituisce l'icona uac
        /// </summary>
        public Icon Uac { get { return this.getIconFromResource("uac.ico"); } }
        /// <summary>
        /// restituisce l'icona uac
        /// </summary>
        public Icon UacMini { get { return this.getIconFromResource("uacMini.ico"); } }


        /// <summary>
        /// restituisce l'icona uac
        /// </summary>
        public Icon UacNotEnabled
        {
            get
            {
                return this.getIconFromResource("uacNotEnabled.ico");
            }
        }

        /// <summary>
        /// restituisce l'icona plugin
        /// </summary>
        public Icon Plugin
        {
            get
            {

                return ConfigurationHelper.IconConfigurationList
                    .GetIconFromName("plugin.ico", getIconFromResource("plugin.ico"))
                    ;
            }
        }

        /// <summary>
        /// restituisce l'icona di changelog
        /// </summary>
        public Icon Changelog { get { return this.getIconFromResource("changelog.ico"); } }

        /// <summary>
        /// restituisce l'icona di tipo ricerca in syMenu
        /// </summary>
        public Icon SearchSyMenu { get { return this.getIconFromResource("searchSyMenu.ico"); } }
        /// <summary>
        /// restituisce l'icona di tipo ricerca nella descrizione
        /// </summary>
        public Icon SearchDescription { get { return this.getIconFromResource("searchDescription.ico"); } }
        /// <summary>
        /// restituisce l'icona di tipo ricerca nel filesystem
        /// </summary>
        public Icon SearchFileSystem { get { return this.getIconFromResource("searchFileSystem.ico"); } }
        /// <summary>
        /// restituisce l'icoan di un elemento pinnato
        /// </summary>
        public Icon Pinned { get { return this.getIconFromResource("pinned.ico"); } }
        /// <summary>
        /// restituisce l'icoan di un elemento unpinnato
        /// </summary>
        public Icon Unpinned { get { return this.getIconFromResource("unpinned.ico"); } }

        /// <summary>
        /// restituisce l'icoan di un elemento move
        /// </summary>
        public Icon Move { get { return this.getIconFromResource("move.ico"); } }

        /// <summary>
        /// restituisce l'icona di un lock
        /// </summary>
        public Icon Lock { get { return this.getIconFromResource("lock.ico"); } }
        /// <summary>
        /// restituisce l'icona di un lock file information
        /// </summary>
        public Icon LockFile { get { return this.getIconFromResource("lockFile.ico"); } }

        /// <summary>
        /// restituisce l'icona della ricerca
        /// </summary>
        public Icon Search { get { return this.getIconFromResource("search.ico"); } }

        /// <summary>
        /// restituisce l'icona di paypal
        /// </summary>
        public Icon Paypal { get { return this.getIconFromResource("paypal.ico"); } }
        /// <summary>
        /// restituisce l'icona di facebook
        /// </summary>
        public Icon Facebook { get { return this.getIconFromResource("facebook.ico"); } }
        /// <summary>
        /// restituisce l'icona di linkedIn
        /// </summary>
        public Icon LinkedIn { get { return this.getIconFromResource("linkedIn.ico"); } }
        /// <summary>
        /// restituisce l'icona virustotal
        /// </summary>
        public Icon VirusTotal { get { return this.getIconFromResource("virustotal.ico"); } }

        /// <summary>
        /// restituisce l'icona trash
        /// </summary>
        public Icon Trash { get { return this.getIconFromResource("trash.ico"); } }
        /// <summary>
        /// restituisce l'icona trash auto
        /// </summary>
        public Icon TrashAuto { get { return this.getIconFromResource("trashAuto.ico"); } }

        /// <summary>
        /// restituisce l'icona dell'appSPS
        /// </summary>
        public Icon AppSPS { get { return this.getIconFromResource("appSPS.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'appSPS con l'advice di aggiornamento
        /// </summary>
        public Icon AppSPSUpdate { get { return this.getIconFromResource("appSPSUpdate.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'appSPS con l'advice di aggiornamento
        /// </summary>
        public Icon AppSPSUpdate2 { get { return this.getIconFromResource("appSPSUpdate2.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'appSPS con l'advice di aggiornamento
        /// </summary>
        public Icon AppSPSUpdate3 { get { return this.getIconFromResource("appSPSUpdate3.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'appSPS con l'advice di aggiornamento
        /// </summary>
        public Icon AppSPSUpdate4 { get { return this.getIconFromResource("appSPSUpdate4.ico"); } }

        /// <summary>
        /// restituisce l'icona del pulsante di minimizing
        /// </summary>
        public Icon MinimizeButton { get { return this.getIconFromResource("minimizeButton.ico"); } }
        /// <summary>
        /// restituisce l'icona del pulsante di minimizing in hovering
        /// </summary>
        public Icon MinimizeButtonHovering { get { return this.getIconFromResource("minimizeButtonHovering.ico"); } }


        /// <summary>
        /// restituisce l'icona di installazione in the root
        /// </summary>
        public Icon InstallInRoot { get { return this.getIconFromResource("installInRoot.ico"); } }
        /// <summary>
        /// restituisce l'icona di installazione in the folder
        /// </summary>
        public Icon InstallInFolder { get { return this.getIconFromResource("installInFolder.ico"); } }
        /// <summary>
        /// restituisce l'icona di installazione in the suite
        /// </summary>
        public Icon InstallInSuite { get { return this.getIconFromResource("installInSuite.ico"); } }
        /// <summary>
        /// restituisce l'icona di installazione in suite and folder
        /// </summary>
        public Icon InstallInSuiteAndFolder { get { return this.getIconFromResource("installInSuiteAndFolder.ico"); } }
        /// <summary>
        /// restituisce l'icona relativa all'installazione disabilitata
        /// </summary>
        public Icon InstallInDisabled { get { return this.getIconFromResource("installInDisabled.ico"); } }
        /// <summary>
        /// restituisce l'icona relativa all'installazione in suite disabilitata
        /// </summary>
        public Icon InstallInSuiteDisabled { get { return this.getIconFromResource("installInSuiteDisabled.ico"); } }


        /// <summary>
        /// restituisce l'icona del file nell'appSPS
        /// </summary>
        public Icon SPSFile { get { return this.getIconFromResource("SPSFile.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host GitHub
        /// </summary>
        public Icon SPSHostGitHub { get { return this.getIconFromResource("SPSHostGitHub.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host Piriform
        /// </summary>
        public Icon SPSHostPiriform { get { return this.getIconFromResource("SPSHostPiriform.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host PortableApps
        /// </summary>
        public Icon SPSHostPortableApps { get { return this.getIconFromResource("SPSHostPortableApps.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host SnapFiles
        /// </summary>
        public Icon SPSHostSnapFiles { get { return this.getIconFromResource("SPSHostSnapFiles.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host SoftwareOK
        /// </summary>
        public Icon SPSHostSoftwareOK { get { return this.getIconFromResource("SPSHostSoftwareOK.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host SourceForge
        /// </summary>
        public Icon SPSHostSourceForge { get { return this.getIconFromResource("SPSHostSourceForge.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host Sordum
        /// </summary>
        public Icon SPSHostSordum { get { return this.getIconFromResource("SPSHostSordum.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host Sysinternals
        /// </summary>
        public Icon SPSHostSysinternals { get { return this.getIconFromResource("SPSHostSysinternals.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host ThumbApps
        /// </summary>
        public Icon SPSHostThumbApps { get { return this.getIconFromResource("SPSHostThumbApps.ico"); } }
        /// <summary>
        /// restituisce l'icona dell'host NirSoft
        /// </summary>
        public Icon SPSHostNirSoft { get { return this.getIconFromResource("SPSHostNirSoft.ico"); } }

        /// <summary>
        /// restituisce l'icona del get from cloud
        /// </summary>
        public Icon SPSGetFromCloud { get { return this.getIconFromResource("SPSGetFromCloud.ico"); } }

        /// <summary>
        /// restituisce l'icona del get from local
        /// </summary>
        public Icon SPSGetFromLocal { get { return this.getIconFromResource("SPSGetFromLocal.ico"); } }
        /// <summary>
        /// restituisce l'icona dello skip version
        /// </summary>
        public Icon SPSSkipVersion { get { return this.getIconFromResource("SPSSkipVersion.ico"); } }

        /// <summary>
        /// restituisce l'icona del tick
        /// </summary>
        public Icon Tick { get { return this.getIconFromResource("tick.ico"); } }

        /// <summary>
        /// restituisce l'icona di salva
        /// </summary>
        public Icon Save { get { return this.getIconFromResource("save.ico"); } }

        /// <summary>
        /// restituisce l'icona di aggiunta
        /// </summary>
        public Icon AddNew { get { return this.getIconFromResource("addNew.ico"); } }

        /// <summary>
        /// restituisce l'icona di accedi
        /// </summary>
        public Icon UserLogin { get { return this.getIconFromResource("userLogin.ico"); } }

        /// <summary>
        /// restituisce l'icona di uscita
        /// </summary>
        public Icon UserLogout { get { return this.getIconFromResource("userLogout.ico"); } }

        #endregion named icons

        #region private methods

        /// <summary>
        /// restituisce un oggetto Icon a partire da una risorsa!
        /// </summary>
        /// <param name="resource"></param>
        /// <returns></returns>
        private Icon getIconFromResource(string resource)
        {
            // Replace removes every ".ico" occurrence. For example, "openFolderMenu.black.ico" is
            // cached as "openfoldermenu.black".
            string resourceForCaching = resource.Replace(".ico", string.Empty);
            SyIcon icon = CachingIconsTryGetValue(resourceForCaching);
            if (icon == null)
            {
                // The manifest name is the namespace prefix plus the file name as given, so the
                // case must match the embedded resource. If the resource is absent the stream is
                // null, and creating the Icon throws.
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SyMenu.Libraries.AppIcons." + resource);
                icon = new SyIcon();
                icon.IconObject = new Icon(stream);
                CachingIconsAdd(resourceForCaching, icon);
            }
            return icon.IconObject;
        }

        /// <summary>
        /// restituisce un oggetto Icon a partire da una risorsa!
        /// </summary>
        /// <param name="resource"></param>
        /// <returns></returns>
        private Icon getIconFromResourceOverlayed(string resource)
        {
            // Builds a drive icon with the application drive letter in a small colored box at the
            // top left. The result is cached as name + "Overlayed", e.g. "driveoffoverlayed",
            // which are the keys ResetOverlayedIconsCaching removes. Any failure returns the plain
            // icon, which is cached under its own key.
            try
            {
                string resourceForCaching = resource.Replace(".ico", string.Empty);
                SyIcon icon = CachingIconsTryGetValue(resourceForCaching + "Overlayed");
                if (icon == null)
                {
                    // Only the first character of the drive is used, uppercased. On a UNC path it
                    // is a backslash, and it is drawn as two.
                    string cDrive = ConfigurationHelper.AppDrive.Substring(0, 1).ToUpper();
                    if (cDrive == @"\")
                        cDrive = @"\\";
                    // The letter is drawn at y = 5, inside the box that spans y 5 to 15.
                    int yPos = 5;
                    int xModifier = 0;
                    switch (cDrive)
                    {
                        case "W":
                            xModifier--;
                            break;
                        case "A":
                        case "J":
                        case "P":
                        case "T":
                        case "V":
                        case "X":
                        case "Y":
                        case "Z":
                            xModifier++;
                            break;
                        case "I":
                            xModifier += 2;
                            break;
                        case @"\\":
                            break;
                    }

                    // A fresh bitmap is decoded from the resource, so drawing on it leaves the
                    // cached plain icon unchanged.
                    Bitmap iconWithNumber = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("SyMenu.Libraries.AppIcons." + resource));



                    using (Graphics g = Graphics.FromImage(iconWithNumber))
                    {
                        // The fill covers x 1–9 and y 6–14. The light border is drawn around x
                        // 0–10 and y 5–15. The silver lines then redraw its right and bottom
                        // edges.
                        g.FillRectangle(new SolidBrush(OverlayBackgroundColor), 1, 6, 9, 9);
                        g.DrawRectangle(new Pen(Color.FromArgb(243, 243, 243), 1), new Rectangle(0, 5, 10, 10));
                        Pen penSeparator = new Pen(Color.Silver, 1);
                        g.DrawLine(penSeparator, 10, 6, 10, 15);
                        g.DrawLine(penSeparator, 1, 15, 10, 15);
                        // 9-pixel bold font, sized in pixels so the letter fits the 9×9 box
                        // whatever the screen DPI.
                        Font drawFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Pixel);
                        g.DrawImage(iconWithNumber, 0, 0);
                        g.DrawString(cDrive, drawFont, new SolidBrush(Color.White), xModifier, yPos);
                    }
                    icon = new SyIcon();
                    // The icon is created from an HICON taken from the drawn bitmap, so the drive
                    // letter becomes part of the image.
                    icon.IconObject = Icon.FromHandle(iconWithNumber.GetHicon());
                }
                // This runs on a cache hit as well and stores the same instance again under the
                // same key.
                CachingIconsAdd(resourceForCaching+"Overlayed", icon);
                return icon.IconObject;
            }
            catch
            {
                // The plain icon is still shown for a drive when the letter can't be drawn.
                return getIconFromResource(resource);
            }
        }
        #endregion private methods

        #region properties handler

        /// <summary>
        /// restituisce una proprietà icona a partire dal nome del file ico specificato
        /// </summary>
        /// <param name="fileIcon">Il path del file relativo all'icona</param>
        /// <param name="defaultIcon">icona di default se manca l'icona specificata</param>
        private SyIcon GetIcoFile(string fileIcon, Icon defaultIcon, bool forceRefresh, bool disabled, bool isAdmin)
        {
            // Loads the icon of a file and optionally marks it as disabled or run-as-admin. Any
            // problem with the path or file falls back to defaultIcon, with the same marking
            // applied. The result is never null.
            bool invalidPath = false;
            SyIcon icon = null;
            try
            {
                // Both null and all-whitespace paths go straight to the fallback.
                if (string.IsNullOrEmpty(fileIcon) || fileIcon.Trim().Length == 0)
                {
                    invalidPath = true;
                }
                if (!invalidPath)
                {
                    FileInfo f = new FileInfo(fileIcon);
                    if (f.Exists && f.Extension.ToLower() != "ico")
                    {
                        // The cache key is the lowercased file name plus suffixes for the marking.
                        // For example, "Tool.exe" opened disabled is stored as
                        // "tool.exe.disabled". Plain, admin and disabled forms are cached
                        // separately.
                        string md5 = f.Name.ToLower();
                        if (isAdmin)
                            md5 += ".isAdmin";
                        if (disabled)
                            md5 += ".disabled";
                       
                        // With forceRefresh the lookup is skipped, but the new icon is still
                        // stored, replacing any older entry with the same key.
                        if (!forceRefresh)
                            icon = CachingIconsTryGetValue(md5);
                        bool addToCaching = icon == null;
                        // Disabled is checked before admin. When both flags are set, only the
                        // remove mark is drawn, and the key carries both suffixes.
                        if (icon == null && disabled == true)
                        {
                            icon = new SyIcon(Icon.FromHandle(new Bitmap(new Icon(f.FullName).ToBitmapSafe().OverlayCustomImage(AppIconService.Instance.Remove.ToBitmapSafe())).GetHicon()), f.FullName);
                        }
                        if (icon == null && isAdmin == true)
                        {
                            icon = new SyIcon(Icon.FromHandle(new Bitmap(new Icon(f.FullName).ToBitmapSafe().OverlayCustomImage(AppIconService.Instance.UacMini.ToBitmapSafe())).GetHicon()), f.FullName);
                        }
                        if (icon == null)
                        {
                            icon = new SyIcon(new Icon(f.FullName), f.FullName);
                        }
                        if (addToCaching)
                            CachingIconsAdd(md5, icon);
                    }
                }
            }
            catch { }

            // Marked fallbacks are built fresh on each call and are not cached. This also happens
            // when the file exists but loading it threw, because the catch above leaves icon null.
            if (icon == null && disabled == true)
            {
                icon = new SyIcon(Icon.FromHandle(new Bitmap(defaultIcon.ToBitmapSafe().OverlayCustomImage(AppIconService.Instance.Remove.ToBitmapSafe())).GetHicon()));
            }
            if (icon == null && isAdmin == true)
            {
                icon = new SyIcon(Icon.FromHandle(new Bitmap(defaultIcon.ToBitmapSafe().OverlayCustomImage(AppIconService.Instance.UacMini.ToBitmapSafe())).GetHicon()));
            }
            if (icon == null)
            {
                // Unmarked fallbacks are shared through CachingDefaultIcons, so callers get the
                // same SyIcon for the same default Icon.
                icon = GetDefaultSyIcon(defaultIcon);
            }
            return icon;
        }

        /// <summary>
        /// restituisce un icona specifica, se non presenta nessuna icona specifica restituisce l'icona di base
        /// </summary>
        /// <param name="defaultIcon"></param>
        /// <returns></returns>
        private SyIcon GetDefaultSyIcon(Icon defaultIcon)
        {
            // Matched by Icon reference, not by image content.
            SyIcon icon = CachingDefaultIcons.Find(currIcon => currIcon.IconObject == defaultIcon);
            if (icon == null)
            {
                icon = new SyIcon(defaultIcon);
                CachingDefaultIcons.Add(icon);
            }
            return icon;
        }

        /// <summary>
        /// reset della catcing delle icone di base e specifiche affinchè possano ricaricare i dati 
        /// </summary>
        public void ResetCaching()
        {
            // Built-in, file and overlay icons are reloaded on next use. _DefaultIcon and
            // _DefaultBitmap are kept, and so is the overlay color.
            _CachingIcons.Clear();
            CachingDefaultIcons.Clear();
        }


        /// <summary>
        /// Resetta il caching delle icone con i driver relativi inserendone di nuove al prossimo giro
        /// </summary>
        public void ResetOverlayedIconsCaching()
        {
            // These keys must match the lowercased keys built in getIconFromResourceOverlayed.
            // Clearing the color as well lets a new setting, or a new random pick, apply to the
            // redrawn icons.
            CachingIconsRemove("driveoffoverlayed");
            CachingIconsRemove("driveongreenoverlayed");
            CachingIconsRemove("driveonredoverlayed");
            _OverlayBackgroundColor = null;
        }

        /// <summary>
        /// restituisce un oggetto Icon a partire dal path di un file!
        /// </summary>
        /// <param name="fullPathFileIcon"></param>
        /// <returns></returns>
        public SyIcon GetIcoFile(string fullPathFileIcon)
        {
            // The argument must not be null, because Trim is called on it. A blank path gives the
            // shared default icon. Any other path is always reloaded from disk instead of read
            // from the cache.
            if (fullPathFileIcon.Trim().Length == 0)
                return GetIcoFile(null, Default, false, false, false);
            return GetIcoFile(fullPathFileIcon, Default, true, false, false);
        }

        /// <summary>
        /// Uses the cache and falls back to defaultIcon.
        /// </summary>
        public SyIcon GetIcoFile(string fullPathFileIcon,Icon defaultIcon)
        {
            return GetIcoFile(fullPathFileIcon, defaultIcon, false, false, false);
        }

        /// <summary>
        /// The icon is drawn with the remove mark over it. It is cached under the file name +
        /// ".disabled".
        /// </summary>
        public SyIcon GetIcoFileDisabled(string fullPathFileIcon, Icon defaultIcon)
        {
            return GetIcoFile(fullPathFileIcon, defaultIcon, false, true, false);
        }

        /// <summary>
        /// The icon is drawn with the small UAC mark over it. It is cached under the file name +
        /// ".isAdmin".
        /// </summary>
        public SyIcon GetIcoFileRunAsAdmin(string fullPathFileIcon, Icon defaultIcon)
        {
            return GetIcoFile(fullPathFileIcon, defaultIcon, false, false, true);
        }



        /// <summary>
        /// restituisce l'icona dal File di Configurazione specifico
        /// </summary>
        /// <param name="icon"></param>
        /// <returns></returns>
        public SyIcon GetIconFromSyIconConfiguration(SyIconConfiguration icon, bool force)
        {
            // A null configuration, or one that yields nothing from the cache, gives the shared
            // default icon.
            SyIcon syIcon = null;
            if (icon != null)
            {
                // force drops the entry cached under the configuration name, so that entry is
                // rebuilt instead of reused.
                if (force)
                {
                    CachingIconsRemove(icon.Name);
                }
                else
                {
                    syIcon = CachingIconsTryGetValue(icon.Name);
                }
                if (syIcon == null && icon.FullPath != null && icon.FullPath.Trim().Length>0)
                {
                    FileInfo f = new FileInfo(icon.FullPath);
                    if (f.Exists)
                    {
                        // The file's icon is cached under its file name, which may differ from the
                        // configuration name. That icon is the value returned.
                        syIcon = CachingIconsTryGetValue(f.Name);
                        if (syIcon == null)
                        {
                            syIcon = GetIcoFile(f.FullName);
                            CachingIconsAdd(f.Name, syIcon);
                        }
                    }
                }
                if (syIcon == null)
                {
                    syIcon = CachingIconsTryGetValue(icon.Name);
                }
            }
            if (syIcon != null)
                return syIcon;
            return GetDefaultSyIcon(Default);
        }


        /// <summary>
        /// riceve in input il percorso, il nome del file
        /// e l'oggetto iconManager ed estrae l'icona relativa con un nome univoco,
        /// preventivamente copia l'icona nella cartella custom/icons e restituisce
        /// un oggetto di tipo Icon
        /// </summary>
        /// <param name="fileContainer">percorso e nome del file contenitore</param>
        /// <param name="defaultIcon"></param>
        /// <returns></returns>
        public SyIcon ExtractIconFromFile(string fileContainer, Icon defaultIcon)
        {
            // An empty or blank path, or a missing file, gives a new unshared SyIcon wrapping
            // defaultIcon.
            if (StringHelper.TrimAndShortenLongString(fileContainer, null) == string.Empty)
                return new SyIcon(defaultIcon);
            FileInfo fSourceFile = new FileInfo(fileContainer);
            if (!fSourceFile.Exists)
                return new SyIcon(defaultIcon);
            // Any extension not listed below, and any exception, leaves icon null and returns
            // defaultIcon.
            SyIcon icon = null;
            if (icon == null)
            {
                try
                {
                    switch (fSourceFile.Extension.ToLower())
                    {
                        case ".exe":
                        case ".dll":
                        case ".jpg":
                        case ".png":
                        case ".bmp":
                        case ".jpeg":
                            // The target name keeps the source extension so the first choice is
                            // unique per file, e.g. "tool.exe.ico". When it exists,
                            // "tool.exe_1.ico", "tool.exe_2.ico" and so on are tried until a free
                            // name is found. An existing icon is never overwritten.
                            FileInfo fTargetIcon = new FileInfo(Path.Combine(this._CustomIconsFolder, fSourceFile.Name + ".ico"));
                            for (int i = 1; fTargetIcon.Exists; i++)
                            {
                                fTargetIcon = new FileInfo(Path.Combine(this._CustomIconsFolder, fSourceFile.Name + "_" + i + ".ico"));
                            }
                            Icon syIcon = Libraries.IconService.IconServiceHelper.GetIconFromFile(fSourceFile.FullName, defaultIcon);
                            // FileMode.Create with FileShare.None writes the extracted icon to the
                            // name chosen above.
                            using (FileStream fs = new FileStream(fTargetIcon.FullName, FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                syIcon.Save(fs);
                            }
                            icon = new SyIcon(syIcon, fTargetIcon.FullName);
                            // Cached under the new file name, e.g. "tool.exe_1.ico", so a later
                            // lookup by that name finds it.
                            CachingIconsAdd(fTargetIcon.Name, icon);
                            break;

                        case ".ico":
                            // forceRefresh is used so the file is read from disk, not from an
                            // older cached entry with the same name.
                            icon = GetIcoFile(fSourceFile.FullName, defaultIcon, true, false, false);
                            // If the result is the default icon the file could not be loaded, and
                            // nothing is copied.
                            if (icon != null && icon.IconObject != defaultIcon)
                            {
                                icon.FilePathIcon = Path.Combine(this._CustomIconsFolder, fSourceFile.Name);
                                // Copying is skipped when the file is already in the custom
                                // folder. Otherwise a file with the same name there is
                                // overwritten, and the returned icon is read from the copy.
                                if (icon.FilePathIcon != fSourceFile.FullName)
                                {
                                    fSourceFile.CopyTo(icon.FilePathIcon, true);
                                    icon = new SyIcon(new Icon(icon.FilePathIcon), icon.FilePathIcon);
                                }
                            }
                            break;
                    }
                }
                catch { }
            }
            if (icon != null)
                return icon;
            return new SyIcon(defaultIcon);
        }

        /// <summary>
        /// restituisce l'icona relativa alla cartella in funzione della coloritura data dalla chiave specificata
        /// </summary>
        /// <param name="icon"></param>
        /// <returns></returns>
        public Icon GetNativeOpenFolderByEnum(EnumAppIcon icon)
        {
            // Values not listed here, including the plain open-folder value, give OpenFolderMenu.
            switch (icon)
            {
                case EnumAppIcon.FolderOpenedBlack:
                    return this.OpenFolderMenuBlack;
                case EnumAppIcon.FolderOpenedBlue:
                    return this.OpenFolderMenuBlue;
                case EnumAppIcon.FolderOpenedGray:
                    return this.OpenFolderMenuGray;
                case EnumAppIcon.FolderOpenedGreen:
                    return this.OpenFolderMenuGreen;
                case EnumAppIcon.FolderOpenedRed:
                    return this.OpenFolderMenuRed;
                case EnumAppIcon.FolderOpenedPurple:
                    return this.OpenFolderMenuPurple;
                case EnumAppIcon.FolderOpenedWhite:
                    return this.OpenFolderMenuWhite;
                case EnumAppIcon.FolderOpenImport:
                    return this.OpenFolderMenuImport;
               default:
                    return this.OpenFolderMenu;
            }
        }

        #endregion properties handler


        #region CachingIcons

        /// <summary>
        /// aggiunge un icona alla cache
        /// </summary>
        /// <param name="name"></param>
        /// <param name="icon"></param>
        private void CachingIconsAdd(string name, SyIcon icon)
        {
            // Keys are always lowercased and trimmed, so lookups ignore case and surrounding
            // spaces. Adding an existing key replaces its icon instead of throwing.
            name = name.ToLower().Trim();
            if (_CachingIcons.ContainsKey(name))
                _CachingIcons.Remove(name);
            _CachingIcons.Add(name.ToLower().Trim(), icon);
        }

        /// <summary>
        /// rimuove dalla cache l'icona
        /// </summary>
        /// <param name="name"></param>
        private void CachingIconsRemove(string name)
        {
            // Removing a key that is absent does nothing.
            name = name.ToLower().Trim();
            if (_CachingIcons.ContainsKey(name))
                _CachingIcons.Remove(name);
        }

        /// <summary>
        /// restituisce l'icona se presente
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private SyIcon CachingIconsTryGetValue(string name)
        {
            // Returns null when the key is absent. Callers use null as the "not cached" signal.
            name = name.ToLower().Trim();
            if (!_CachingIcons.ContainsKey(name))
            {
                return null;
            }
            SyIcon icon = null;
            _CachingIcons.TryGetValue(name, out icon);
            return icon;
        }


        #endregion CachingIcons

        
        /// <summary>
        /// restituisce le impostazioni di default della property Icon
        /// </summary>
        /// <returns></returns>
        public static SyIconConfigurationList GetDefaultSyIconConfigurationList()
        {
            // Static, so the defaults can be read without an instance and without loading any
            // icon.
            SyIconConfigurationList list = new SyIconConfigurationList();
            foreach (PropertyInfo pi in typeof(AppIcons).GetProperties())
            {
                // Only properties marked with IconAttribute are listed, and only their first
                // attribute is used. For example, Archive gives the name "archive", an empty path
                // and the extensions "7z,arj,gz,gzip,lzh,rar,tar,tgz,zip".
                object[] attrs = pi.GetCustomAttributes(typeof(IconAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    IconAttribute attr = (IconAttribute)attrs[0];
                    // The path is left empty, so the embedded icon applies until a user sets a
                    // file.
                    list.AddIcon(new SyIconConfiguration(attr.Name, string.Empty, attr.Extension), false);
                }
            }
            return list;
        }
    }
}
