/*
 * Defines the main window of a Windows Forms application as a partial Form class, declaring its
 * user-interface controls (tab pages, buttons, lists, charts, menus, dialogs, status bar) and the
 * form's working state. Field initializers run before the constructor body, so they create the
 * data layer object, the language object, an empty table and an empty error list, and set the mode
 * and connection flags first. The constructor then calls InitializeComponent as its only step, so
 * the control fields should not be used before that call returns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Management;
using System.Resources;
using System.Timers;
using System.Windows.Forms;

namespace P34
{
    public partial class fMain : Form
    {
        /// <summary>
        /// 273.15 is the offset between the Celsius and Kelvin scales; as a const it is compiled
        /// into every use and cannot change at run time.
        /// </summary>
        const float CKFaktor = 273.15F;
        const string formatRad = "";
        /// <summary>
        /// The control fields from here on are only declared, with no initializer, so each one is
        /// null until InitializeComponent or other code assigns it; reading one earlier would throw
        /// a NullReferenceException.
        /// </summary>
        private Button bSendDefault;
        private Button bSendSettings;
        private Button bTeachPDiff;
        private ComboBox cobTeachPDiff;
        private ComboBox cobTeachUOut;
        private Button bTeachUOut;
        private NumericUpDown numericUpDown1;
        private ComboBox cobTeachIOut;
        private NumericUpDown numericUpDown2;
        private Button bTeachIOut;
        /// <summary>
        /// The type is fully qualified because System.Timers is also imported and defines its own
        /// Timer, so the bare name would be ambiguous and would not compile.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ListBox lbParList;
        private GroupBox groupBox1;
        private ComboBox cbParSelect;
        private Button bParRead;
        private Button bReadSettings;
        private TabControl tcMain;
        private TabPage tpEinstellungen;
        private TabPage tpIntern1;
        private CheckedListBox clbTeachFlags;
        private CheckedListBox clbUserFlags;
        private Button bParSendAll;
        private Button bSave;
        private GroupBox gbRelay1;
        private CheckBox cbRefreshOnConnect;
        private CheckBox cbRelay1;
        private CheckBox cbRelay2;
        private ComboBox cbUnitD;
        private GroupBox gbUOut;
        private GroupBox gbScale;
        private TextBox tbScalH;
        private TextBox tbScalL;
        private GroupBox gbRad;
        private Label lScalDL;
        private Label lUnitD;
        private CheckBox cbRad;
        private ComboBox cbUnitRad;
        private TextBox tbRadKFactor;
        private CheckBox cbPTComp;
        private GroupBox gbPTComp;
        private TextBox tbPTCTempScalH;
        private TextBox tbPTCTempScalL;
        private Label lPTCTempScalL;
        private RadioButton rbPTCTemp420;
        private RadioButton rbPTCTemp020;
        private DataGridView dgvPTCList;
        private Label lScalDH;
        private TextBox tbRadScalD;
        private Label lPTCTempSensor;
        private Label lPTCTempScalH;
        private CheckBox cbUOut;
        private RadioButton rbUOutRad;
        private RadioButton rbUOutD;
        private CheckBox cbIOut;
        private GroupBox gbIOut;
        private RadioButton rbIOutRad;
        private RadioButton rbIOutD;
        private RadioButton rbIOut020;
        private RadioButton rbIOut420;
        private GroupBox gbIOut0420;
        private GroupBox gbIOutUnit;
        private GroupBox gbOther;
        private TextBox tbFilter;
        private Label lFilter;
        private TextBox tbAutoNull;
        private RadioButton rbRadSG;
        private RadioButton rbRadMF;
        private RadioButton rbRadVS;
        private GroupBox gbRadUnit;
        private GroupBox gbRadScale;
        private RadioButton rbRadKFactor;
        private RadioButton rbRadList;
        private TextBox tbRadScalRad;
        private Label lRadScalRad;
        private Label lRadScalD;
        private Label lRadPfeile;
        /// <summary>
        /// The charting namespace has no using directive in this file, so the Chart type has to be
        /// written with its full namespace.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart cRad;
        private NumericUpDown nudRadList;
        private CheckBox cbAutoNull;
        private Label lSMU;
        private TextBox tbSMU;
        private RadioButton rbRelay1DirDesc;
        private RadioButton rbRelay1DirAsc;
        private RadioButton rbRelay1UnitRad;
        private RadioButton rbRelay1UnitD;
        private Label lRelay1Value;
        private TextBox tbRelay1Hyster;
        private Label lRelay1Hyster;
        private TextBox tbRelay1Value;
        private Label lRelay1SwitchOff;
        private TextBox tbRelay1SwitchOff;
        private TextBox tbRelay1SwitchOn;
        private Label lRelay1SwitchOn;
        private Panel pRelay1SwitchDir;
        private Label lRelay1SwitchDir;
        private CheckBox cbRelay1FilterOn;
        private Label lRelay1Unit;
        private GroupBox gbRelay2;
        private Label lRelay2Unit;
        private CheckBox cbRelay2FilterOn;
        private Panel pRelay2SwitchDir;
        private Label lRelay2SwitchDir;
        private RadioButton rbRelay2DirDesc;
        private RadioButton rbRelay2DirAsc;
        private Label lRelay2SwitchOff;
        private TextBox tbRelay2SwitchOff;
        private TextBox tbRelay2SwitchOn;
        private Label lRelay2SwitchOn;
        private TextBox tbRelay2Hyster;
        private Label lRelay2Hyster;
        private TextBox tbRelay2Value;
        private Label lRelay2Value;
        private RadioButton rbRelay2UnitRad;
        private RadioButton rbRelay2UnitD;
        private Label lIstRadFilter;
        private Label lIstDFilter;
        private ListBox lbActValues;
        private ListBox lbActInternalValues;
        private Button bParSend;
        private TextBox tbParValue;
        private GroupBox gbTeachFlags;
        private CheckedListBox clbTeachFlagsOther;
        private CheckedListBox clbTeachFlagsP;
        private CheckedListBox clbStatus;
        private CheckBox cbParParLog;
        private CheckBox cbParParUser;
        private CheckBox cbParParTeach;
        private ListBox lbLogErrors;
        private Button bZero;
        private TabPage tpIntern2;
        private GroupBox gbUserFlags;
        private GroupBox gbTeach;
        private ComboBox cobTeachPAbs;
        private Button bTeachPAbs;
        private MenuStrip msMain;
        private ToolStripMenuItem tsmiFile;
        private ToolStripMenuItem tsmiFileOpen;
        private OpenFileDialog ofdMain;
        private ToolStripMenuItem tsmiFileSave;
        private SaveFileDialog sfdMain;
        private Label lRadScal;
        private TabPage tpIstwerte;
        private SpPerfChart.PerfChart pcIstwert;
        private SpPerfChart.PerfChart pcIstwertRad;
        private SplitContainer scIstwerte;
        private Label lIstwerteDruckName;
        private Label lIstwerteRadName;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsslMainLeft;
        private ToolStripStatusLabel tsslMainRight;
        private Button bIstwerteClear;
        private Button bReadDefaultSettings;
        private CheckBox cbParParUserDefault;
        private ToolStripMenuItem tsmiLang;
        private ToolStripMenuItem tsmiLangD;
        private ToolStripMenuItem tsmiLangE;
        private ToolStripMenuItem tsmiLangF;
        private ToolStripMenuItem tsmiLangI;
        private ToolStripMenuItem tsmiQM;
        private ToolStripMenuItem tsmiVersionSoftware;
        private RadioButton rbIOutPTCTempSensor;
        private GroupBox gbUOut0210;
        private RadioButton rbUOut210;
        private RadioButton rbUOut010;
        private GroupBox gbUOutUnit;
        private CheckBox cbValveOffCmd;
        private CheckBox cbPTCNorm;
        private Label lSpanCorrection;
        private TextBox tbSpanCorrection;
        private Label lPTCNormPAbs;
        private Label lPTCNormT;
        private TextBox tbPTCNormPAbs;
        private TextBox tbPTCNormT;
        private Label lIstTempExt;
        private Label lIstPAbsFilter;
        private TabPage tpLog;
        private Button bLogSave;
        private Button bLogClear;
        private NumericUpDown nudLogTime;
        private Label lLogTime;
        private CheckBox cbLogActive;
        private ListBox lbLog;
        /// <summary>
        /// This is a second SaveFileDialog, separate from sfdMain, so settings made on one dialog,
        /// such as filter or last file name, do not carry over to the other.
        /// </summary>
        private SaveFileDialog sfd;
        private GroupBox gbIstPTComp;
        /// <summary>
        /// autoUpdate starts true while the two flags after it start false; since field
        /// initializers run before the constructor, these values hold as soon as the form object
        /// exists.
        /// </summary>
        private bool autoUpdate = true;
        private bool deviceDataPresent = false;
        private bool connectionActive = false;
        /// <summary>
        /// The table is created with no columns or rows, so its columns must be defined before rows
        /// are added; DataTable rejects a row that supplies more values than it has columns.
        /// </summary>
        private DataTable PTCList = new DataTable();
        /// <summary>
        /// Starts as an empty list rather than null, so code can add to it or enumerate it without
        /// a null check.
        /// </summary>
        private List<string> errorValues = new List<string>();
        /// <summary>
        /// Created in a field initializer, so the instance exists before InitializeComponent runs,
        /// and each form gets its own instance.
        /// </summary>
        private clsDataLayer Device = new clsDataLayer();
        /// <summary>
        /// Public, so code outside the form can reach the same language object the form holds.
        /// </summary>
        public clsLang Language = new clsLang();
        /// <summary>
        /// The f suffix makes the literal a float; without it, 1.0 would be a double and the
        /// assignment would not compile.
        /// </summary>
        private float ScaleRad = 1f;

        /// <summary>
        /// Public and starts at 0, so other classes can read or change it directly.
        /// </summary>
        public int LogTime = 0;

        /// <summary>
        /// Starts true, so the form begins in the mode this flag selects until code sets it to
        /// false.
        /// </summary>
        private bool ModeUser = true;

        /// <summary>
        /// Explicitly null here; nothing in this code assigns it, so any use must check for null
        /// first.
        /// </summary>
        private IContainer components = null;

        public fMain()
        {
            // This call is the constructor's only step, so code that reads or changes controls
            // belongs after it.
            InitializeComponent();
        }
    }
}
