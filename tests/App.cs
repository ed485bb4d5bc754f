using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// One window and one simulated device at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace P34.Tests
{
    /// <summary>
    /// Opens the main window as Program.Main does and reaches its private members.
    /// </summary>
    static class App
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Opens the window on a device with its factory user settings.
        /// </summary>
        public static fMain Open(bool modeUser = true)
        {
            clsDataLayer factory = new clsDataLayer();
            factory.Init(ConnectionType.USB);
            factory.ReadDefaultUserParameter();
            factory.DeInit();
            Environment.SetEnvironmentVariable("P34_SIM_PA", null);
            Properties.Settings.Default.Lang = "D";
            fMain form = new fMain();
            Set(form, "ModeUser", modeUser);
            form.Show();
            Application.DoEvents();
            Get<Timer>(form, "timer1").Enabled = false;
            return form;
        }

        /// <summary>
        /// Opens the window with the device attached and runs the first timer tick, which
        /// connects and loads the settings.
        /// </summary>
        public static fMain Connect(bool modeUser = true)
        {
            fMain form = Open(modeUser);
            Tick(form);
            return form;
        }

        public static void Tick(fMain form)
        {
            Call(form, "timer1_Tick", form, EventArgs.Empty);
            Get<Timer>(form, "timer1").Enabled = false;
        }

        public static T Get<T>(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetField(name, Any) == null) t = t.BaseType;
            return (T)t.GetField(name, Any).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, Any).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        public static clsDataLayer Device(fMain form)
        {
            return Get<clsDataLayer>(form, "Device");
        }

        public static string Text(fMain form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        public static void Type(fMain form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        public static bool Red(fMain form, string control)
        {
            return Get<Control>(form, control).BackColor == System.Drawing.Color.Red;
        }

        public static void Check(fMain form, string control, bool value = true)
        {
            object c = Get<Control>(form, control);
            if (c is RadioButton) ((RadioButton)c).Checked = value;
            else ((CheckBox)c).Checked = value;
        }

        /// <summary>
        /// Shows the button's tab first, as a user would: a hidden button takes no click.
        /// </summary>
        public static void Click(fMain form, string button)
        {
            for (Control c = Get<Button>(form, button); c != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs an action that opens modal boxes and closes each one, returning its texts; a file
        /// dialog that is given is answered with the file (through Mono's dialog form).
        /// </summary>
        public static List<string> Answer(Action action, FileDialog dialog = null, string file = null)
        {
            List<string> texts = new List<string>();
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                if (dialog != null && Get<Form>(dialog, "form").Visible)
                {
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                    Get<Button>(dialog, "openSaveButton").PerformClick();
                    return;
                }
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => !(x is fMain) && x.Visible).ToList())
                {
                    texts.Add(string.Join("|", box.GetType().GetFields(Any).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(box))));
                    box.Close();
                }
            };
            closer.Start();
            try { action(); }
            finally { closer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// A second data layer on the same device, to see what the device holds.
        /// </summary>
        public static clsParameter DeviceState()
        {
            clsDataLayer probe = new clsDataLayer();
            probe.Init(ConnectionType.USB);
            Xunit.Assert.True(probe.ReadParameterList(probe.PAR_TEACH | probe.PAR_USER | probe.PAR_LOG));
            probe.DeInit();
            return probe.parameter;
        }
    }
}
