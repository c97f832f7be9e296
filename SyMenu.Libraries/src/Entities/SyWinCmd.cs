/*
 * Represents a menu entry whose path is a command line of one or more ';'-separated commands
 * rather than a file on disk. Path sanitization is turned off in both constructors. Serialization
 * reuses the base element under this class name. VerifyCmd accepts the command when every segment
 * starts with a listed command name or a runnable extension. The icon is the command image, with a
 * run-as-admin variant.
 */
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using System;
using System.Xml.Linq;

namespace SyMenu.Libraries.Entities
{
    [Serializable]
    public class SyWinCmd : SyBaseCmd
    {
        #region Branch : SyWinCmd
        [DependOnProperty("Name", "")]
        public override string className { get; set; }
        public string ClassDescription = LangHelper.SyMenu_SyWinCmd_classNameDescription;

        /// <summary>
        /// The list is delimited by ';' with one at each end, so every name can be matched as
        /// ";NAME;", which avoids matching part of a longer name. It is uppercased before
        /// comparison.
        /// </summary>
        private readonly string cmdList = ";CMD;ADDUSERS;ARP;ASSOC;ASSOCIAT;AT;ATTRIB;BOOTCFG;BROWSTAT;CACLS;CALL;CHANGE;CHKDSK;CHKNTFS;CHOICE;CIPHER;CleanMgr;CLEARMEM;CLIP;CLS;CLUSTER;CMD;COLOR;COMP;COMPACT;COMPRESS;CON2PRT;CONVERT;COPY;CSCcmd;CSVDE;DATE;Dcomcnfg;DEFRAG;DEL;DELPROF;DELTREE;DevCon;DIR;DIRUSE;DISKCOMP;DISKCOPY;DNSSTAT;DOSKEY;DSADD;DSQUERY;DSMOD;ECHO;ENDLOCAL;ERASE;EXIT;EXPAND;EXTRACT;FC;FDISK;FIND;FINDSTR;FOR;FORFILES;FORMAT;FREEDISK;FSUTIL;FTP;FTYPE;GLOBAL;GOTO;HELP;HFNETCHK;IF;IFMEMBER;IPCONFIG;KILL;LABEL;LOCAL;LOGEVENT;LOGOFF;LOGTIME;MAPISEND;MEM;MD;MKLINK;MODE;MORE;MOUNTVOL;MOVE;MOVEUSER;MSG;MSIEXEC;MSINFO;MSTSC;MUNGE;MV;NET;NETDOM;NETSH;NETSVC;NBTSTAT;NETSTAT;NOW;NSLOOKUP;NTBACKUP;NTRIGHTS;PATH;PATHPING;PAUSE;PERMS;PERFMON;PING;POPD;PORTQRY;PRINT;PRNCNFG;PRNMNGR;PROMPT;PsExec;PsFile;PsGetSid;PsInfo;PsKill;PsList;PsLoggedO;PsLogList;PsPasswd;PsService;PsShutdow;PsSuspend;PUSHD;QGREP;RASDIAL;RASPHONE;RECOVER;REG;REGEDIT;REGSVR32;REGINI;REM;REN;REPLACE;RD;RDISK;RMTSHARE;ROBOCOPY;ROUTE;RUNAS;RUNDLL32;SC;SCHTASKS;SCLIST;ScriptIt;SET;SETLOCAL;SETX;SHARE;SHIFT;SHORTCUT;SHOWGRPS;SHOWMBRS;SHUTDOWN;SLEEP;SOON;SORT;START;SU;SUBINACL;SUBST;SYSTEMINF;TASKLIST;TIME;TIMEOUT;TITLE;TOUCH;TRACERT;TREE;TYPE;USRSTAT;VER;VERIFY;VOL;WHERE;WHOAMI;WINDIFF;WINMSD;WINMSDP;WMIC;XCACLS;XCOPY;";
        
        /// <summary>
        /// The path is passed to the base unchanged.
        /// </summary>
        public SyWinCmd(ISyContainer parent, string appDrive, string name, string path, string pathIcon, string param) : base(parent, appDrive, name, path, pathIcon, param)
        {
            className = "SyWinCmd";
            // Non sanificare il percorso per i comandi interni (SyWinCmd)
            this.PathOriginalSanification = false;
        }

        /// <summary>
        /// Constructor per impostare le proprietà analizzando l'elemento XML passato in ingresso
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="el"></param>
        public SyWinCmd(ISyContainer parent, string appDrive, XElement el) : base(parent, appDrive, el)
        {
            className = "SyWinCmd";
            // Non sanificare il percorso per i comandi interni (SyWinCmd)
            this.PathOriginalSanification = false;
        }

        /// <summary>
        /// Keeps every base attribute and child and only changes the element name.
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            XElement elProgramItem = base.GetXmlElementFromInstance();
            elProgramItem.Name = className.ToString();
            return elProgramItem;
        }

        /// <summary>
        /// Verifica se il comando è completabile logicamente sulla base della lista comandi interni
        /// </summary>
        /// <returns></returns>
        public override bool VerifyCmd()
        {
            // PathOriginal must not be null here. For example, "ipconfig /all;ping host" splits
            // into "IPCONFIG /ALL" and "PING HOST".
            string[] arCmdLine = this.PathOriginal.Trim().ToUpper().Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            // With no segments the loop never runs and the result is false.
            bool isValid = false;
            foreach (string itemCmd in arCmdLine)
            {
                // Reset for each segment. Because the loop breaks on the first failure, true is
                // returned only when every non-blank segment passes.
                isValid = false;
                // A whitespace-only segment between two others is skipped. Trimming the whole
                // string first means one cannot be last.
                if (itemCmd.Trim().Length == 0)
                {
                    continue;
                }


                // Takes the first token, so "PING HOST" tests "PING". A quoted path such as
                // "\"C:\Program Files\x.exe\"" yields "\"C:\PROGRAM" and fails every check.
                string cmdOnlyFirstPart = itemCmd.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[0];
                // A match may be at index 0, because the list starts with ";CMD;".
                if (cmdList.ToUpper().IndexOf(";" + cmdOnlyFirstPart + ";") >= 0)
                {
                    isValid = true;
                }

                if (!isValid)
                {
                    // Only the name is checked, not whether the file exists, so "C:\TOOLS\APP.EXE"
                    // passes by extension alone.
                    isValid = cmdOnlyFirstPart.EndsWith(".exe", StringComparison.CurrentCultureIgnoreCase);
                }

                if (!isValid)
                {
                    isValid = cmdOnlyFirstPart.EndsWith(".bat", StringComparison.CurrentCultureIgnoreCase);
                }

                if (!isValid)
                {
                    isValid = cmdOnlyFirstPart.EndsWith(".cmd", StringComparison.CurrentCultureIgnoreCase);
                }

                if (!isValid)
                {
                    isValid = cmdOnlyFirstPart.EndsWith(".cpl", StringComparison.CurrentCultureIgnoreCase);
                }

                if (!isValid)
                {
                    isValid = cmdOnlyFirstPart.EndsWith(".msc", StringComparison.CurrentCultureIgnoreCase);
                }

                if (!isValid)
                {
                    isValid = cmdOnlyFirstPart.EndsWith(".jar", StringComparison.CurrentCultureIgnoreCase);
                }

                if (!isValid)
                {
                    // Stops at the first invalid segment, leaving isValid false as the result.
                    break;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Ottiene l'icona associata al SyCommand
        /// </summary>
        /// <returns></returns>
        public override SyIcon GetIconItem()
        {
            // No existence check is done here, so the icon never shows a disabled state.
            if (this.RunAsAdmin)
            {
                return AppIconService.Instance.GetIcoFileRunAsAdmin(ConfigurationHelper.RelativePathResolveSyMenuBase(PathIcon), AppIconService.Instance.Command);
            }
            else
            {
                return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolveSyMenuBase(PathIcon), AppIconService.Instance.Command);
            }
        }
        #endregion
    }
}
