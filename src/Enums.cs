namespace P34
{
    /// <summary>
    /// Sprachen, in der Reihenfolge der Texte jedes Language.Add
    /// </summary>
    public enum LangType { D, E, F, I }

    /// <summary>
    /// Welche Einheit an einen Text gehängt wird
    /// </summary>
    public enum scaleType { None, D, Rad, RadOut, Relay1, Relay2 }

    /// <summary>
    /// Welcher Bereich an einen Text gehängt wird
    /// </summary>
    public enum MinMax { None, MinMaxScalD, MinMaxScalDOptZero, MinMaxScalRelay1, MinMaxScalHRelay1, MinMaxScalRelay2, MinMaxScalHRelay2 }

    public enum ConnectionType { USB, RS232 }

    /// <summary>
    /// Bits von user.configFlagsUser; unitRadLiquid/Gaseous/Steam sind die Artbits von user.unitRad
    /// </summary>
    public enum cfgStsUsr : uint
    {
        outputIsRad = 4,
        outputUsRad = 8,
        radList = 16,
        outputI = 128,
        outputI420 = 256,
        outputU = 512,
        unitRadLiquid = 4096,
        unitRadGaseous = 8192,
        unitRadSteam = 16384,
        unitRad = 0x80000,
        outputIPTC = 0x100000,
        outputUsFromD = 0x200000
    }

    /// <summary>
    /// Bits von teach.configFlags
    /// </summary>
    public enum cfgStsTch : uint
    {
        ptCompensation = 1
    }

    public enum unitList { m3_s, m3_h, kg_s, kg_min, kg_h, m_s, mph, f_s, f_min, km_h }

    /// <summary>
    /// Eigenschaften von Win32_PnPEntity, die clsUSB protokolliert
    /// </summary>
    public enum WmiDeviceProperties { Caption, Description, DeviceID, Manufacturer, Name, PNPDeviceID, Status }
}
