// Stand-in for System.Management (WMI), whose Mono version throws NotImplementedException: the
// Win32_PnPEntity search lists the simulated P34 (P34.SimP34) while it is attached; a watcher polls it
// and raises EventArrived on its own thread when it appears or goes.
using System.Collections.Generic;
using System.Threading;

namespace System.Management
{
    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Path = path;
            Options = new ConnectionOptions();
        }

        public string Path { get; set; }
        public ConnectionOptions Options { get; set; }
    }

    public class WqlEventQuery
    {
        public string EventClassName { get; set; }
        public TimeSpan WithinInterval { get; set; }
        public string Condition { get; set; }
    }

    public class EventArrivedEventArgs : EventArgs
    {
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher
    {
        public ManagementEventWatcher(ManagementScope scope, WqlEventQuery query)
        {
            Scope = scope;
            Query = query;
        }

        public ManagementScope Scope { get; private set; }
        public WqlEventQuery Query { get; private set; }
        public bool Started { get; private set; }

        public event EventArrivedEventHandler EventArrived;

        private Timer poll;
        private bool attached;

        /// <summary>Checks every Query.WithinInterval whether the simulated P34 came or went.</summary>
        public void Start()
        {
            Stop();
            attached = P34.SimP34.Attached;
            poll = new Timer(Poll, null, Query.WithinInterval, Query.WithinInterval);
            Started = true;
        }

        public void Stop()
        {
            if (poll != null) poll.Dispose();
            poll = null;
            Started = false;
        }

        private void Poll(object state)
        {
            bool now = P34.SimP34.Attached;
            if (now == attached) return;
            attached = now;
            bool creation = Query.EventClassName == "__InstanceCreationEvent";
            if (now == creation && EventArrived != null) EventArrived(this, new EventArrivedEventArgs());
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        public ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                return properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            query = queryString;
        }

        /// <summary>The USB PnP entities: a root hub, and the P34 while it is attached.</summary>
        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection found = new ManagementObjectCollection();
            if (query.IndexOf("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase) < 0) return found;
            found.Add(Entity(@"USB\ROOT_HUB30\4&1A2B3C4D&0&0", "USB Root Hub (USB 3.0)", "(Standard USB HUBs)"));
            if (P34.SimP34.Attached)
                found.Add(Entity(@"USB\VID_0483&PID_A13C\SIM0001", "USB Input Device", "(Standard system devices)"));
            return found;
        }

        private static ManagementObject Entity(string id, string name, string manufacturer)
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            p["Caption"] = name;
            p["Description"] = name;
            p["DeviceID"] = id;
            p["Manufacturer"] = manufacturer;
            p["Name"] = name;
            p["PNPDeviceID"] = id;
            p["Status"] = "OK";
            return new ManagementObject(p);
        }

        public void Dispose()
        {
        }
    }
}
