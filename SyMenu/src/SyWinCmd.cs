/*
 * Represents a menu item whose path is a Windows or DOS command line rather than a file. The
 * constructors pass everything to SyBaseCmd and set className, which GetXmlElementFromInstance
 * then uses as the XML element name when the item is saved. VerifyCmd splits the path into
 * ';'-separated commands and accepts it only if each first word is in cmdList or ends in a
 * runnable extension. GetIconItem resolves PathIcon and asks AppIconService for the icon.
 */
using System;
using System.Xml.XLinq;
using SyMenu.Helpers;
using SyMenu.Services;
using SyMenu.Interfaces;

namespace SyMenu {
    /// <summary>
    /// Windows Command
    /// </summary>
    public class SyWinCmd : SyBaseCmd {

        /// <summary>
        /// Constructors
        /// </summary>
        public SyWinCmd(ISyContainer parent, string appDrive, string name, string path, string pathIcon, string param)
            : base(parent, appDrive, name, path, pathIcon, param) {
            // className is set after the base constructor has run, so its value is "SyWinCmd" from
            // here on in both constructors.
            className = typeof(SyWinCmd).Name;
        }

        /// <summary>
        /// Rebuilds an item from a saved XML element; className is set the same way as in the other
        /// constructor.
        /// </summary>
        public SyWinCmd(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el) {
            className = typeof(SyWinCmd).Name;
        }


        //********************    
        // PUBLIC
        //********************   
        internal override XElement GetXmlElementFromInstance() {
            XElement el = base.GetXmlElementFromInstance();
            // The element is renamed to "SyWinCmd", so the saved item carries this class's name
            // whatever name the base element had.
            el.Name = className.ToString();

            return el;
        }

        /// <summary>
        /// Verify if this system command exists.
        /// </summary>
        /// <returns>Returns if command exists.</returns>
        public override bool VerifyCmd() {

            // If the path is empty or holds only ';' separators, the loop never runs and the
            // result stays false.
            bool existCmd = false;

            // Work with the path trimmed
            string path = this.PathOriginal.Trim().ToUpper();


            // We can have multiple command separated by ;
            string[] cmds = path.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // The whole path is upper-cased, so every cmd here is upper case: "ping host;
            // notepad.exe a.txt" gives "PING" and "NOTEPAD.EXE", and both pass.
            foreach (string cmdSingle in cmds) {

                // Reset on each pass so an earlier success can't carry over. A blank segment that
                // comes last, as in "dir; ;", leaves the result false.
                existCmd = false;

                // Skip empty commands
                if (cmdSingle.Trim().Length == 0)
                    continue;


                // Take the first string that is the command separated by space
                string cmd = cmdSingle.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];

                // We check the known cmd
                if (cmdList.ToUpper().IndexOf(";" + cmd + ";") >= 0) {
                    // The ';' on both sides forces a whole-name match, so "CL" is not found inside
                    // ";CLS;". The list is upper-cased because it holds mixed-case names such as
                    // "PsExec".
                    existCmd = true;
                }

                // We check the extenion file command
                if (!existCmd)
                    existCmd = cmd.EndsWith(".exe", StringComparison.CurrentCultureIgnoreCase);
                // Each extension test runs only while nothing has matched yet. Splitting at spaces
                // means a quoted path such as "C:\A B\x.exe" in quotes gives a first word that
                // ends in a quote, so it fails.
                if (!existCmd)
                    existCmd = cmd.EndsWith(".bat", StringComparison.CurrentCultureIgnoreCase);
                if (!existCmd)
                    existCmd = cmd.EndsWith(".cpl", StringComparison.CurrentCultureIgnoreCase);
                if (!existCmd)
                    existCmd = cmd.EndsWith(".msc", StringComparison.CurrentCultureIgnoreCase);
                if (!existCmd)
                    existCmd = cmd.EndsWith(".jar", StringComparison.CurrentCultureIgnoreCase);


                // if the command exists let's continue, otherwise stop the loop
                if (!existCmd) {
                    // The first unknown command ends the check with false; later commands are not
                    // looked at.
                    break;
                }
            }

            // True only when the last command examined passed.
            return existCmd;
        }

        /// <summary>
        /// Return the icon of this item
        /// </summary>
        public override SyIcon GetIconItem() {
            // PathIcon is resolved against the relative-path rules before lookup; AppIconService's
            // Command value is passed as the second argument.
            return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolve(PathIcon), AppIconService.Instance.Command);
        }



        #region *** Local Cmd ***

        /// <summary>
        /// The description text is read from LangHelper when each instance is created.
        /// </summary>
        public string ClassDescription = LangHelper.SyMenu_SyWinCmd_classNameDescription;


        override public string className { get; set; }


        // The complete list of Windowd/DOS known commands
        readonly string cmdList = ";CMD;ADDUSERS;ARP;ASSOC;ASSOCIAT;AT;ATTRIB;BOOTCFG;BROWSTAT;CACLS;CALL;CHANGE;CHKDSK;CHKNTFS;CHOICE;" +
                                "CIPHER;CleanMgr;CLEARMEM;CLIP;CLS;CLUSTER;CMD;COLOR;COMP;COMPACT;COMPRESS;CON2PRT;CONVERT;COPY;CSCcmd;CSVDE;DATE;Dcomcnfg;DEFRAG;DEL;" +
                                "DELPROF;DELTREE;DevCon;DIR;DIRUSE;DISKCOMP;DISKCOPY;DNSSTAT;DOSKEY;DSADD;DSQUERY;DSMOD;ECHO;ENDLOCAL;ERASE;EXIT;EXPAND;EXTRACT;FC;FDISK;FIND;FINDSTR;" +
                                "FOR;FORFILES;FORMAT;FREEDISK;FSUTIL;FTP;FTYPE;GLOBAL;GOTO;HELP;HFNETCHK;IF;IFMEMBER;IPCONFIG;KILL;LABEL;LOCAL;LOGEVENT;LOGOFF;LOGTIME;MAPISEND;MEM;MD;MKLINK;" +
                                "MODE;MORE;MOUNTVOL;MOVE;MOVEUSER;MSG;MSIEXEC;MSINFO;MSTSC;MUNGE;MV;NET;NETDOM;NETSH;NETSVC;NBTSTAT;NETSTAT;NOW;NSLOOKUP;NTBACKUP;NTRIGHTS;PATH;" +
                                "PATHPING;PAUSE;PERMS;PERFMON;PING;POPD;PORTQRY;PRINT;PRNCNFG;PRNMNGR;PROMPT;PsExec;PsFile;PsGetSid;PsInfo;PsKill;PsList;PsLoggedO;PsLogList;PsPasswd;PsService;" +
                                "PsShutdow;PsSuspend;PUSHD;QGREP;RASDIAL;RASPHONE;RECOVER;REG;REGEDIT;REGSVR32;REGINI;REM;REN;REPLACE;RD;RDISK;RMTSHARE;ROBOCOPY;ROUTE;RUNAS;RUNDLL32;SC;SCHTASKS;" +
                                "SCLIST;ScriptIt;SET;SETLOCAL;SETX;SHARE;SHIFT;SHORTCUT;SHOWGRPS;SHOWMBRS;SHUTDOWN;SLEEP;SOON;SORT;START;SU;SUBINACL;SUBST;SYSTEMINF;TASKLIST;TIME;" +
                                "TIMEOUT;TITLE;TOUCH;TRACERT;TREE;TYPE;USRSTAT;VER;VERIFY;VOL;WHERE;WHOAMI;WINDIFF;WINMSD;WINMSDP;WMIC;XCACLS;XCOPY;";


        #endregion
    }
}
