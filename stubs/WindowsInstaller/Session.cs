// Stand-in for the Windows Installer DTF assembly Microsoft.Deployment.WindowsInstaller, which only
// wraps msi.dll and cannot create a Session on these machines. It holds only the members that the
// installer custom actions call; RunCustomAction plays the installer's part.
namespace Microsoft.Deployment.WindowsInstaller
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Marks a method that the installer may call as a custom action.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CustomActionAttribute : Attribute
    {
    }

    /// <summary>
    /// What a custom action reports back to the installer.
    /// </summary>
    public enum ActionResult
    {
        Success,
    }

    /// <summary>
    /// The kind of message a custom action sends to the installer.
    /// </summary>
    public enum InstallMessage
    {
        Progress,
    }

    /// <summary>
    /// The state a feature is to be installed in.
    /// </summary>
    public enum InstallState
    {
        Local,
    }

    /// <summary>
    /// A feature of the product being installed.
    /// </summary>
    public class FeatureInfo
    {
        public FeatureInfo(string name, InstallState requestState)
        {
            this.Name = name;
            this.RequestState = requestState;
        }

        public string Name { get; private set; }

        public InstallState RequestState { get; private set; }
    }

    /// <summary>
    /// A message record; field 0 and fields 1 to fieldCount can be set.
    /// </summary>
    public class Record
    {
        private readonly object[] fields;

        public Record(int fieldCount)
        {
            this.fields = new object[fieldCount + 1];
        }

        public int FieldCount
        {
            get { return this.fields.Length - 1; }
        }

        public object this[int field]
        {
            get { return this.fields[field]; }
            set { this.fields[field] = value; }
        }
    }

    /// <summary>
    /// The running installation as a custom action sees it: its properties, its features and the
    /// messages it is sent.
    /// </summary>
    public class Session
    {
        private readonly IDictionary<string, string> properties;

        private readonly Action<InstallMessage, Record> messageHandler;

        public Session(IDictionary<string, string> properties, IList<FeatureInfo> features, Action<InstallMessage, Record> messageHandler)
        {
            this.properties = properties;
            this.Features = features;
            this.messageHandler = messageHandler;
        }

        /// <summary>
        /// Gets an installer property; a property that is not set reads as an empty string.
        /// </summary>
        public string this[string property]
        {
            get
            {
                string value;
                return this.properties.TryGetValue(property, out value) ? value : string.Empty;
            }
        }

        public IList<FeatureInfo> Features { get; private set; }

        public void Message(InstallMessage messageType, Record record)
        {
            this.messageHandler(messageType, record);
        }
    }
}
