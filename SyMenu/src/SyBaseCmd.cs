using System.Xml.XLinq;
using SyMenu.Interfaces;

namespace SyMenu
{
    /// <summary>
    /// Base class with common properties shared between all command classes
    /// </summary>
    public abstract class SyBaseCmd : SyBasePathEntity
    {
        /// <summary>
        /// The arguments to be passed when the cmd is executed
        /// </summary>
        private string param;
        /// <summary>
        /// Indicates whether the cmd ouput is to send to the console window and further displayed in the application bar
        /// </summary>
        private bool commandOutput;
        /// <summary>
        /// Domain, user name and password are plain fields; none of them is read from or written to
        /// the XML element in this class.
        /// </summary>
        private string domain;
        private string userName;
        private string password;

        /// <summary>
        /// Public field, not a property; a subclass field with the same name hides it rather than
        /// overriding it.
        /// </summary>
        public string ClassDescription = "BaseCmd";

        /// <summary>
        /// Specifies the className used when this item is instanced inside a SyMenu configuration file
        /// </summary>
        public abstract override string className
        {
            get;
            set;
        }

        /// <summary>
        /// Verifies whether the command can be found.
        /// </summary>
        public abstract bool VerifyCmd();

        /// <summary>
        /// The arguments to be passed when the cmd is executed
        /// </summary>
        public string Param
        {
            get { return this.param; }
            set { this.param = value; }
        }

        /// <summary>
        /// Indicates whether the cmd ouput is to send to the console window and further on displayed in the application bar
        /// </summary>
        /// <value><c>true</c> if [command output]; otherwise, <c>false</c>.</value>
        public bool CommandOutput
        {
            get { return commandOutput; }
            set { commandOutput = value; }
        }

        public string Domain
        {
            get { return this.domain; }
            set { this.domain = value; }
        }

        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="SyBaseCmd"/> class.
        /// </summary>
        public SyBaseCmd(ISyContainer parent, string appDrive, string name, string path, string pathIcon, string param)
            : base(parent, appDrive, name, pathIcon, path, string.Empty)
        {
            // The value constructor never reads a configuration element, so output capture always
            // starts off.
            this.CommandOutput = false;
            this.Param = param;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyBaseCmd"/> class reading all common properties from a given element of a SyMenu container
        /// </summary>
        /// <param name="el">Element to be parsed containing all SyMenu custom properties for an item&lt;cmd&gt;</param>
        public SyBaseCmd(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
        {
            // Case-insensitive match against "True": any other value, including a missing element,
            // gives false.
            this.CommandOutput = string.Compare(ValueFromChildElement("out", el), true.ToString(), true) == 0;
            this.Param = ValueFromChildElement("param", el);
        }

        /// <summary>
        /// The properties of this instance will be parsed and an equivalent XML element returned
        /// ready to be saved to the xml configuration file
        /// </summary>
        /// <returns></returns>
        internal override XElement GetXmlElementFromInstance()
        {
            XElement retVal = base.GetXmlElementFromInstance();
            // "out" is always written, while "param" is written only when not empty; after reload
            // a missing "param" comes back from ValueFromChildElement.
            retVal.Add(new XElement("out", CommandOutput.ToString()));
            if (!string.IsNullOrEmpty(this.Param)) retVal.Add(new XElement("param", Param));

            return retVal;
        }
    }
}
